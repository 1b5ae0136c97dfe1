/*
 * Event data holding a tree-list node, set in the constructor and read-only afterwards through
 * Node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHolders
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
