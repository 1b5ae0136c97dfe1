namespace SybeNix.Runtime.Code.BusinessLogic.OrderPositions
{
    using System;
    using ZetaAsync;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// An ordered item of a tree that also keeps where it stands in the whole tree: the order
    /// positions of its parents (for sorting a flat list in tree order) and its heading number
    /// (e.g. "2.1.3").
    /// </summary>
    public interface IOrderPositionExtended : IOrderPosition, IHierarchy
    {
        Project Project { get; }

        int OrderPositionExtendedItemID { get; }

        string OrderPositionExtendedItemTypeName { get; }

        string OrderPositionExtendedItemTableName { get; }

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
