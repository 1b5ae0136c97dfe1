/*
 * Carries one tree node, an optional tag fixed at construction, and a mutable continue type. A
 * traversal can read the continue type back after handing this object to a visitor. Node and tag
 * are read-only.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using SybeNix.Main.Helper.ExtendedTree;

namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    public class ExtendedTreeTraverseInfo
    {
        private readonly TreeListNode _node;
        private readonly object _tag;
        /// <summary>
        /// This holds the enum's default value until it is set.
        /// </summary>
        private ExtendedTreeTraversalContinueType _treeTraversalContinueType;

        /// <summary>
        /// Leaves Tag null.
        /// </summary>
        public ExtendedTreeTraverseInfo(TreeListNode node)
        {
            _node = node;
        }

        public ExtendedTreeTraverseInfo(TreeListNode node, object tag)
        {
            _node = node;
            _tag = tag;
        }

        public TreeListNode Node
        {
            get { return _node; }
        }

        public ExtendedTreeTraversalContinueType TreeTraversalContinueType
        {
            get { return _treeTraversalContinueType; }
            set { _treeTraversalContinueType = value; }
        }

        public object Tag
        {
            get { return _tag; }
        }
    }
}
