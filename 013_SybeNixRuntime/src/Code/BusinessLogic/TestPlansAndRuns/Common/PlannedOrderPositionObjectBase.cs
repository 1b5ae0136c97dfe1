/*
 * Gives planned test units and test cases their place in the ordering. The parent chain's order
 * positions and the heading number are loaded and stored as two extra columns. All recalculation
 * is handed to OrderPositionHelper with this object as the item. Subclasses supply the parent,
 * children and siblings that the helper walks.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using ZetaAsync;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;

    /// <summary>
    /// A planned test unit or test case: ordered among its siblings as the test units and cases of
    /// the library are, it keeps the order positions of its parents
    /// ([ParentHierarchyOrderPositions]) and its [HeadingNumber].
    /// </summary>
    public abstract class PlannedOrderPositionObjectBase : TestPlansAndRunsHierarchyObjectBase, IOrderPositionExtended
    {
        public string ParentHierarchyOrderPositions { get; set; }

        public string HeadingNumber { get; set; }

        /// <summary>
        /// The parent's positions followed by this object's own formatted order position, which
        /// makes up the full key of this item in the tree.
        /// </summary>
        public string FullOwnHierarchyOrderPositions =>
            ParentHierarchyOrderPositions + OrderPositionHelper.FormatOrderPosition(OrderPosition);

        /// <summary>
        /// Computed by OrderPositionHelper from this item each time it is read.
        /// </summary>
        public int SiblingIndex => OrderPositionHelper.GetSiblingIndex(this);

        public int OrderPositionExtendedItemID => ID;

        /// <summary>
        /// Uses the runtime type's name, so a subclass reports its own name and not this base
        /// class.
        /// </summary>
        public string OrderPositionExtendedItemTypeName => GetType().Name;

        string IOrderPositionExtended.OrderPositionExtendedItemTableName => TableName;

        public abstract IOrderPositionExtended ParentOrderPositionItem { get; }

        public abstract IOrderPositionExtended[] ChildOrderPositionItems { get; }

        public abstract IOrderPositionExtended[] SiblingOrderPositionItems { get; }

        public void RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.RecalculateParentHierarchyOrderPositions(this);
        }

        public void RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.RecalculateAndStoreChildHierarchyOrderPositions(this);
        }

        public void RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished)
        {
            // The callback runs directly after the heading numbers are recalculated and stored,
            // within this same call.
            OrderPositionHelper.RecalculateAndStoreHeadingNumbers(this);
            successfullyFinished?.Invoke();
        }

        public void StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
        {
            OrderPositionHelper.StoreParentHierarchyOrderPositionsAndHeadingNumber(this);
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            ParentHierarchyOrderPositions = DBHelper.ReadFieldString(row["ParentHierarchyOrderPositions"]);
            HeadingNumber = DBHelper.ReadFieldString(row["HeadingNumber"]);
        }

        protected override void Store(DataRow row)
        {
            // Writes the base fields first, then the two columns that Load reads back.
            base.Store(row);
            row["ParentHierarchyOrderPositions"] = DBHelper.WriteField(ParentHierarchyOrderPositions);
            row["HeadingNumber"] = DBHelper.WriteField(HeadingNumber);
        }
    }
}
