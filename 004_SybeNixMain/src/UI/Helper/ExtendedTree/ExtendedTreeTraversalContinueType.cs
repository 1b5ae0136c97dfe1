namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    /// <summary>
    /// Defines the traversal behaviour for a traversal nodes event.
    /// </summary>
    public enum ExtendedTreeTraversalContinueType
    {
        /// <summary>
        /// Continue.
        /// </summary>
        Continue,
        /// <summary>
        /// Abort traversal.
        /// </summary>
        Abort,
    }
}
