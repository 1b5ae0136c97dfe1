/*
 * Tells a tree traversal whether to keep going or to stop.
 */
namespace SybeNix.Main.Helper.ExtendedTree
{
    public enum ExtendedTreeTraversalContinueType
    {
        Continue = 0,
        Abort = 1,
    }
}
