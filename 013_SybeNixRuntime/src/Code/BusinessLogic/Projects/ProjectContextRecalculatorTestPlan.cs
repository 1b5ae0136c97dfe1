namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using ZetaAsync;

    /// <summary>
    /// Works out again the values a test plan derives from the places of its items: the parent
    /// paths of the plan, its runs and their planned units and cases, and the cumulated results.
    /// </summary>
    public class ProjectContextRecalculatorTestPlan
    {
        private readonly Project _project;
        private readonly Cancelable _cancelable;

        /// <summary>
        /// The items are worked through one after the other, whatever the mode asks.
        /// </summary>
        public ProjectContextRecalculatorTestPlan(Project project, Cancelable cancelable, AsynchronousMode asynchronousMode)
        {
            _project = project;
            _cancelable = cancelable;
        }

        public void RecalculateCalculatedValues(TestPlan testPlan)
        {
            recalculate(testPlan);
            _project.ApplicationCacheManager.Invalidate(TestResultCumulationCache.CacheName);
        }

        private void recalculate(IHierarchy item)
        {
            if (_cancelable != null && _cancelable(item) != CancelMode.Nothing)
            {
                throw new OperationCanceledException();
            }

            (item as TestPlansAndRunsHierarchyObjectBase)?.RecalculateParentHierarchyIDs();
            foreach (var child in item.ChildHierarchyItems)
            {
                recalculate(child);
            }
        }
    }
}
