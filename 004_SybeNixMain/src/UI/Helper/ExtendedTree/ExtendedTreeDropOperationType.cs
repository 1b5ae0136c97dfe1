namespace SybeNix.Main.UI.Helper.ExtendedTree
{
    /// <summary>
    /// Determines the drop operation for dragging and dropping.
    /// </summary>
    public enum ExtendedTreeDropOperationType
    {
        /// <summary>
        /// Move into the target as a child.
        /// </summary>
        MoveIntoAsChild,

        /// <summary>
        /// Reorder as a sibling before the target.
        /// </summary>
        ReorderAsSiblingBefore,
 
        /// <summary>
        /// Reorder as a sibling after the target.
        /// </summary>
        ReorderAsSiblingAfter,
    }
}
