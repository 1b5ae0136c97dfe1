/*
 * Event data that carries a single DevExpress TreeListNode, set once in the constructor and
 * exposed read-only through Node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    public class AfterUpdateToNodeEventArgs : EventArgs
    {
        private readonly TreeListNode _node;

        public AfterUpdateToNodeEventArgs(TreeListNode node)
        {
            _node = node;
        }

        public TreeListNode Node
        {
            get { return _node; }
        }
    }
}
