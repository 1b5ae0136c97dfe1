namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

    /// <summary>
    /// Fills the grid of a dashboard with one row per planned test case variant below an item,
    /// each with its latest result, and counts the results.
    /// </summary>
    public abstract class CumulatedGridFillerBase<T>
    {
        /// <summary>
        /// The grid is the same whichever dashboard shows it; duration is the time the rows took.
        /// </summary>
        public void Fill(DashboardUsage usage, EventHandler doubleClickHandler, CumulatedGrid grid, T item, out TimeSpan duration)
        {
            grid.CumulatedTable.Clear();
            grid.AddCumulatedTableColumns();
            var variants = GetVariants(item, new ItemGetInformation { AdHocCache = grid.AdHocCache });
            grid.AddCumulatedRows(doubleClickHandler, variants, item as IVisualPathProvider, true, out duration, false);
        }

        protected abstract PlannedTestCaseVariantCollection GetVariants(T item, ItemGetInformation information);
    }
}
