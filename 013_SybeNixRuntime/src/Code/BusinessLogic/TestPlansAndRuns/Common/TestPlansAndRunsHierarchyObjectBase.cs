namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    using System.Linq;
    using ZetaAsync;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;

    /// <summary>
    /// A test container, plan, run, planned test unit or planned test case as it stands in the
    /// tree below the test plans root: its path is worked out from its parents, which are read
    /// through the IDs the object keeps.
    /// </summary>
    public abstract class TestPlansAndRunsHierarchyObjectBase : TestPlansAndRunsObjectBase, IHierarchy
    {
        private string _parentHierarchyIDs;

        public int HierarchyItemID => ID;

        public string HierarchyItemTypeName => GetType().Name;

        public abstract IHierarchy ParentHierarchyItem { get; }

        public abstract IHierarchy[] ChildHierarchyItems { get; }

        public string ParentHierarchyIDs =>
            _parentHierarchyIDs ?? (_parentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(this));

        public int ParentHierarchyItemID => ParentHierarchyItem?.HierarchyItemID ?? 0;

        public HierarchyRootType RootType => HierarchyRootType.TestPlan;

        protected virtual bool ParticipatesInResultCumulation => true;

        bool IHierarchy.DoParticipateInResultCumulation => ParticipatesInResultCumulation;

        protected static IHierarchy[] Concat(params System.Collections.Generic.IEnumerable<IHierarchy>[] parts) =>
            parts.SelectMany(part => part).ToArray();

        /// <summary>
        /// Takes the given item as the new parent, where it can be one for this type.
        /// </summary>
        protected abstract void SetParent(IHierarchy parent);

        public void RecalculateParentHierarchyIDs()
        {
            _parentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(this);
        }

        /// <summary>
        /// Stores the new parent, then hands it on to everything below, so that each takes the
        /// plan and run of its new parent.
        /// </summary>
        public void SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            SetParent(parent);
            Store();
            RecalculateParentHierarchyIDs();
            foreach (var child in ChildHierarchyItems)
            {
                child.SetAndStoreNewParent(this, asynchronousMode);
            }
        }
    }
}
