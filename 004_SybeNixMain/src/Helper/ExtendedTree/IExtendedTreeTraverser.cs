/*
 * Interface form of a traversal callback that receives node traversal information.
 */
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.Helper.ExtendedTree
{
    public interface IExtendedTreeTraverser
    {
        void TraverseNode(ExtendedTreeTraverseInfo info);
    }
}
