using System.Windows.Forms;

namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    /// <summary>
    /// Object-based alternative to the ExtendedTreeTraverser delegate for walking tree nodes.
    /// </summary>
    public interface IExtendedTreeTraverser
    {
        /// <summary>
        /// Called when traversing the tree.
        /// </summary>
        void TraverseNode(ExtendedTreeTraverseInfo info);
    }
}
