namespace SybeNix.Runtime.Code.BusinessLogic.Hierarchy
{
    using ZetaAsync;

    /// <summary>
    /// An item that stands in a tree of parents and children, e.g. a test unit with its child
    /// units and cases. ParentHierarchyIDs keeps the path from the root down to the parent.
    /// </summary>
    public interface IHierarchy
    {
        int HierarchyItemID { get; }

        string HierarchyItemTypeName { get; }

        IHierarchy ParentHierarchyItem { get; }

        IHierarchy[] ChildHierarchyItems { get; }

        string ParentHierarchyIDs { get; }

        int ParentHierarchyItemID { get; }

        bool DoParticipateInResultCumulation { get; }

        HierarchyRootType RootType { get; }

        void RecalculateParentHierarchyIDs();

        void SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode);
    }
}
