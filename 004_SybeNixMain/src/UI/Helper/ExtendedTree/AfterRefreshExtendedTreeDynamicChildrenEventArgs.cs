using System;
using DevExpress.XtraTreeList.Nodes;

namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    /// <summary>
    /// Provides data for the ExtendedTreeControl.AfterRefreshDynamicChildren event
    /// </summary>
    public class AfterRefreshExtendedTreeDynamicChildrenEventArgs : EventArgs
    {
        /// <summary>
        /// ExtendedTree Node
        /// </summary>
        private readonly TreeListNode _node;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="node">ExtendedTree Node</param>
        public AfterRefreshExtendedTreeDynamicChildrenEventArgs(TreeListNode node)
        {
            // Null is not checked, so Node may be null.
            _node = node;
        }

        /// <summary>
        /// Returns the TreeNode object associated with the event.
        /// </summary>
        public TreeListNode Node
        {
            get { return _node; }
        }
    }
}
