namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

    /// <summary>
    /// What stands behind one row of a cumulated grid, and what a double-click on it does.
    /// </summary>
    public class RowInformation
    {
        private readonly EventHandler _doubleClickHandler;

        public RowInformation(ISimpleResultItem resultItem, PlannedTestCaseVariant plannedTestCaseVariant, EventHandler doubleClickHandler)
        {
            ResultItem = resultItem;
            PlannedTestCaseVariant = plannedTestCaseVariant;
            _doubleClickHandler = doubleClickHandler;
        }

        public ISimpleResultItem ResultItem { get; }

        public PlannedTestCaseVariant PlannedTestCaseVariant { get; }

        public bool HasDoubleClickHandler => _doubleClickHandler != null;

        /// <summary>
        /// Calls the handler with this row information as sender.
        /// </summary>
        public void RaiseDoubleClickEvent()
        {
            _doubleClickHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
