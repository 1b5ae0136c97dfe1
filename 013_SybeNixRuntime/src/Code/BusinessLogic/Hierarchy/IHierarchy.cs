namespace SybeNix.Runtime.Code.BusinessLogic.Hierarchy
{
    using ZetaAsync;

    /// <summary>
    /// An item of the project tree with one parent and its children. ParentHierarchyIDs holds the
    /// IDs of all its parents, root first, as stored in the [ParentHierarchyIDs] column, so that a
    /// subtree is found with LIKE on its prefix.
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
