namespace SybeNix.Runtime.Code.BusinessLogic.OrderPositions
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using ZetaAsync;

    /// <summary>
    /// An item of the project tree ordered among its siblings, whose position in the whole tree
    /// (ParentHierarchyOrderPositions) and heading number ("2.1.3") follow from its parents'.
    /// </summary>
    public interface IOrderPositionExtended
    {
        int OrderPositionExtendedItemID { get; }

        string OrderPositionExtendedItemTypeName { get; }

        string OrderPositionExtendedItemTableName { get; }

        Project Project { get; }

        IOrderPositionExtended ParentOrderPositionItem { get; }

        IOrderPositionExtended[] ChildOrderPositionItems { get; }

        IOrderPositionExtended[] SiblingOrderPositionItems { get; }

        string ParentHierarchyOrderPositions { get; set; }

        string FullOwnHierarchyOrderPositions { get; }

        string HeadingNumber { get; set; }

        int SiblingIndex { get; }

        void RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode);

        void RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode);

        void RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished);

        void StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode);
    }
}
