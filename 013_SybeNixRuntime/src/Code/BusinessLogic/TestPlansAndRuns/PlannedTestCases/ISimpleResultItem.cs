namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

    /// <summary>
    /// A result given to a planned test case variant, as grids and reports list it.
    /// </summary>
    public interface ISimpleResultItem
    {
        int TestResultID { get; }

        TestResult TestResult { get; }

        /// <summary>
        /// The stored result item the result belongs to.
        /// </summary>
        PlannedTestCaseResultItem RealResultItem { get; }
    }
}
