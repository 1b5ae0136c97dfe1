namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    /// <summary>
    /// Which test cases a cloned test run takes over from the run it is cloned from.
    /// </summary>
    public enum TestRunCloneMode
    {
        CopyAllTestCases,
        CopyOnlyFailedTestCases,
        CopyNoTestCase,
        CopyOnlyTestCasesWithBugTrackerFeedback
    }
}
