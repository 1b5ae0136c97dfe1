namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;

    /// <summary>
    /// What planning a selection of the library gave: the first planned test unit, whether any
    /// test case was planned, and whether planned test units left empty were removed again.
    /// </summary>
    public class FillTestRunWithTestUnitsAndTestCasesResult
    {
        public PlannedTestUnit RootItem { get; set; }

        public bool SomeWereCopied { get; set; }

        public bool SomeEmptyWereDeleted { get; set; }
    }
}
