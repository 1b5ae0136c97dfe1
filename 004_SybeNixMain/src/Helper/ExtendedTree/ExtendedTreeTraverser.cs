namespace SybeNix.Main.Helper.ExtendedTree
{
    public delegate void ExtendedTreeTraverser(ExtendedTreeTraverseInfo traverseInfo);
}
