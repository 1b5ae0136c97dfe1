namespace SybeNix.Runtime.Code.BusinessLogic.Hierarchy
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Hierarchy IDs: one "TypeName:ID;" element per ancestor, from the root down, so that the
    /// items below a node are those whose ParentHierarchyIDs start with the node's own IDs.
    /// </summary>
    public static class HierarchyHelper
    {
        private const char ElementSeparator = ';';
        private const char PartSeparator = ':';

        public static string FormatHierarchyID(IHierarchy item)
        {
            return item.HierarchyItemTypeName + PartSeparator +
                   item.HierarchyItemID.ToString(CultureInfo.InvariantCulture) + ElementSeparator;
        }

        public static string RecalculateParentHierarchyIDs(IHierarchy item)
        {
            var path = new List<string>();
            for (var parent = item?.ParentHierarchyItem; parent != null; parent = parent.ParentHierarchyItem)
            {
                path.Insert(0, FormatHierarchyID(parent));
            }

            return string.Concat(path);
        }

        public static string RecalculateMyHierarchyIDs(IHierarchy item)
        {
            return item == null ? string.Empty : RecalculateParentHierarchyIDs(item) + FormatHierarchyID(item);
        }

        public static string[] SplitHierarchyIDs(string hierarchyIDs)
        {
            return (hierarchyIDs ?? string.Empty).Split(new[] { ElementSeparator }, StringSplitOptions.RemoveEmptyEntries)
                .Select(element => element + ElementSeparator).ToArray();
        }

        /// <summary>
        /// The ID and the type name of one element.
        /// </summary>
        public static Tuple<int, string> SplitHierarchyID(string hierarchyID)
        {
            var element = hierarchyID.TrimEnd(ElementSeparator);
            var index = element.LastIndexOf(PartSeparator);
            return Tuple.Create(
                int.Parse(element.Substring(index + 1), CultureInfo.InvariantCulture),
                element.Substring(0, index));
        }

        /// <summary>
        /// Stores the item's descendants again, so that each works out and writes its new path.
        /// </summary>
        public static void StoreChildHierarchyItems(IHierarchy item)
        {
            foreach (var child in item.ChildHierarchyItems)
            {
                ((DBObjectBase)child).Store();
                StoreChildHierarchyItems(child);
            }
        }
    }
}
