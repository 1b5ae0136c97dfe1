/*
 * Callback that receives traversal information for a tree node.
 */
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.Helper.ExtendedTree
{
    public delegate void ExtendedTreeTraverser(ExtendedTreeTraverseInfo traverseInfo);
}
