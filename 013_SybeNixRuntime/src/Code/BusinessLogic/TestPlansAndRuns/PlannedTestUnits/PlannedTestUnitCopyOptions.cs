namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits
{
    /// <summary>
    /// What a copy of a planned test unit takes over beside its units, test cases and variants.
    /// </summary>
    public class PlannedTestUnitCopyOptions
    {
        public bool CopyTestCaseResultItems { get; set; }

        public bool CopyBugTrackerItems { get; set; }
    }
}
