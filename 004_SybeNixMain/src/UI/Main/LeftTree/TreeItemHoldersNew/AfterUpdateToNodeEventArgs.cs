using System;
using DevExpress.XtraTreeList.Nodes;
    
namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew
{
    /// <summary>
    /// Event-Argumente für AfterUpdateToNode
    /// </summary>
    public class AfterUpdateToNodeEventArgs : EventArgs
    {
        // --- fields ---

        /// <inheritdoc cref="Node"/>
        private readonly TreeListNode _node;

        // --- ctor ---

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AfterUpdateToNodeEventArgs(TreeListNode node)
        {
            // The node reference is kept as given, not copied, and null is not rejected.
            _node = node;
        }

        // --- properties ---

        /// <summary>
        /// Das Tree-Node, an das der ItemHolder gebunden wurde.
        /// </summary>
        public TreeListNode Node
        {
            get
            {
                return _node;
            }
        }
    }
}
