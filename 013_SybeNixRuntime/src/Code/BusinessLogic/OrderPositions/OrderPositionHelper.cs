/*
 * Keeps tree items numbered. Each item's heading number ("2.3") is derived from its position among
 * its siblings and the positions of its parents, and a parent's FullOwnHierarchyOrderPositions is
 * copied down to its children as their ParentHierarchyOrderPositions. The recursive methods set
 * these values top-down, writing each item's row before moving to its children. Every write goes
 * through update, which skips items not yet stored and invalidates the application cache of the
 * item's table.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.OrderPositions
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Order positions and heading numbers of the items of a tree, worked out from their parents
    /// and siblings and written to their rows.
    /// </summary>
    public static class OrderPositionHelper
    {
        public static string FormatOrderPosition(int orderPosition)
        {
            // Zero-padded to ten digits with a trailing dot, for example 7 → "0000000007.". This
            // keeps the text order of positions equal to their numeric order for non-negative
            // values.
            return orderPosition.ToString("D10", CultureInfo.InvariantCulture) + ".";
        }

        public static int GetSiblingIndex(IOrderPositionExtended item)
        {
            // Siblings match on both ID and type name, because items of different types may share
            // an ID. The result is -1 if the item is not found.
            return Array.FindIndex(item.SiblingOrderPositionItems, sibling =>
                sibling.OrderPositionExtendedItemID == item.OrderPositionExtendedItemID &&
                sibling.OrderPositionExtendedItemTypeName == item.OrderPositionExtendedItemTypeName);
        }

        /// <summary>
        /// "1", "2.3", … from the sibling indexes of the item and its parents.
        /// </summary>
        public static string CalculateHeadingNumber(IOrderPositionExtended item)
        {
            // The number is 1-based. A sibling index of -1 therefore gives "0".
            var own = (GetSiblingIndex(item) + 1).ToString(CultureInfo.InvariantCulture);
            var parent = item.ParentOrderPositionItem;
            // Recursion up the parents. For example, the third child of the second top-level item
            // gives "2" + "." + "3" = "2.3".
            return parent == null ? own : CalculateHeadingNumber(parent) + "." + own;
        }

        public static void RecalculateParentHierarchyOrderPositions(IOrderPositionExtended item)
        {
            // A root item gets an empty string.
            item.ParentHierarchyOrderPositions = item.ParentOrderPositionItem?.FullOwnHierarchyOrderPositions ?? string.Empty;
        }

        public static void RecalculateAndStoreChildHierarchyOrderPositions(IOrderPositionExtended item)
        {
            foreach (var child in item.ChildOrderPositionItems)
            {
                // Each child gets its parent hierarchy value and is stored before its own children
                // are visited, so the value a grandchild reads is already updated.
                child.ParentHierarchyOrderPositions = item.FullOwnHierarchyOrderPositions;
                StoreParentHierarchyOrderPositionsAndHeadingNumber(child);
                RecalculateAndStoreChildHierarchyOrderPositions(child);
            }
        }

        /// <summary>
        /// Gives the item and everything below it their heading numbers and parent order
        /// positions, and stores them.
        /// </summary>
        public static void RecalculateAndStoreHeadingNumbers(IOrderPositionExtended item)
        {
            RecalculateParentHierarchyOrderPositions(item);
            // Only the item's own number is computed from its siblings. setAndStoreHeadingNumbers
            // then extends it downward.
            setAndStoreHeadingNumbers(item, CalculateHeadingNumber(item));
        }

        private static void setAndStoreHeadingNumbers(IOrderPositionExtended item, string headingNumber)
        {
            item.HeadingNumber = headingNumber;
            StoreParentHierarchyOrderPositionsAndHeadingNumber(item);

            var children = item.ChildOrderPositionItems;
            for (var index = 0; index < children.Length; ++index)
            {
                children[index].ParentHierarchyOrderPositions = item.FullOwnHierarchyOrderPositions;
                // Children are numbered by their order in ChildOrderPositionItems, counting from
                // 1. For example, under "2.3" the children become "2.3.1", "2.3.2" and so on.
                // Their parent hierarchy value is set before they are stored.
                setAndStoreHeadingNumbers(children[index], headingNumber + "." + (index + 1).ToString(CultureInfo.InvariantCulture));
            }
        }

        public static void StoreOrderPosition(IOrderPositionExtended item)
        {
            update(item, "[OrderPosition]=@OrderPosition", "@OrderPosition", item.OrderPosition);
        }

        public static void StoreParentHierarchyOrderPositionsAndHeadingNumber(IOrderPositionExtended item)
        {
            update(item, "[ParentHierarchyOrderPositions]=@ParentHierarchyOrderPositions, [HeadingNumber]=@HeadingNumber",
                "@ParentHierarchyOrderPositions", item.ParentHierarchyOrderPositions,
                "@HeadingNumber", item.HeadingNumber);
        }

        private static void update(IOrderPositionExtended item, string assignments, params object[] namesAndValues)
        {
            // Items with an ID of zero or less have no row yet, so nothing is written for them and
            // no cache is invalidated.
            if (item.OrderPositionExtendedItemID <= 0)
            {
                return;
            }

            var querier = item.Project.DataQuerier;
            var parameters = querier.CreateParameterCollection(querier.CreateParameter("@ID", item.OrderPositionExtendedItemID));
            // The arguments are read as name/value pairs, so they must come in even numbers. Null
            // values are sent as DBNull.
            for (var index = 0; index < namesAndValues.Length; index += 2)
            {
                parameters.Add(querier.CreateParameter((string)namesAndValues[index], namesAndValues[index + 1] ?? DBNull.Value));
            }

            querier.ExecuteNonQuery(
                string.Format("UPDATE [{0}] SET {1} WHERE [ID]=@ID", item.OrderPositionExtendedItemTableName, assignments),
                parameters);
            // The cache of the table is invalidated after every single row update, so later cached
            // reads see the new values.
            item.Project.ApplicationCacheManager.Invalidate(item.OrderPositionExtendedItemTableName);
        }
    }
}
