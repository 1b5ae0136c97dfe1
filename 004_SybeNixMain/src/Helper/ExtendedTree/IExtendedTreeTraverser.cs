namespace SybeNix.Main.Helper.ExtendedTree
{
    public interface IExtendedTreeTraverser
    {
        void TraverseNode(ExtendedTreeTraverseInfo info);
    }
}
