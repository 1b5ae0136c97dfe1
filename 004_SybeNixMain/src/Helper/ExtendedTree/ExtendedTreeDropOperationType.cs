/*
 * Where a dropped tree node goes: into the target as a child, or before or after it as a sibling.
 */
namespace SybeNix.Main.Helper.ExtendedTree
{
    public enum ExtendedTreeDropOperationType
    {
        MoveIntoAsChild,
        ReorderAsSiblingBefore,
        ReorderAsSiblingAfter,
    }
}
