namespace SybeNix.Runtime.Code.BusinessLogic.Filtering
{
    using System;
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The tree filters a project offers: NoFilter shows every test run, the others those that
    /// are open, finished or created in the last <see cref="RecentDays"/> days.
    /// </summary>
    public sealed class FilterManager
    {
        public const int RecentDays = 30;

        public FilterManager()
        {
            AllTreeFilter = new List<TreeFilterInformation>
            {
                new TreeFilterInformation("open-test-runs", Resources.SR_FilterManager_AllTreeFilter_OpenTestRuns, r => r.State != TestRunState.Finished),
                new TreeFilterInformation("finished-test-runs", Resources.SR_FilterManager_AllTreeFilter_FinishedTestRuns, r => r.State == TestRunState.Finished),
                new TreeFilterInformation("recent-test-runs", Resources.SR_FilterManager_AllTreeFilter_RecentTestRuns, r => r.DateCreated >= DateTime.Now.AddDays(-RecentDays))
            };
        }

        public TreeFilterInformation NoFilter { get; } = new TreeFilterInformation(string.Empty, string.Empty, r => true);

        public List<TreeFilterInformation> AllTreeFilter { get; }

        public TreeFilterInformation GetFilterByObjectID(string objectID) =>
            AllTreeFilter.Find(f => string.Equals(f.ObjectID, objectID, StringComparison.OrdinalIgnoreCase));
    }
}
