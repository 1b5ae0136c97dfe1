using System;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    /// <summary>
    /// The ExtendedTreeControl.RefreshDynamicChildren event data class
    /// </summary>
    public class RefreshExtendedTreeDynamicChildrenEventArgs : EventArgs
    {
        /// <summary>
        /// ExtendedTree Node
        /// </summary>
        private readonly TreeListNode _node;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="node">ExtendedTree Node</param>
        public RefreshExtendedTreeDynamicChildrenEventArgs(TreeListNode node)
        {
            // Null is not checked, so Node may be null.
            _node = node;
        }

        /// <summary>
        /// Gets the node object associated with the event
        /// </summary>
        public TreeListNode Node
        {
            get { return _node; }
        }
    }
}
