namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Something whose test result is cumulated from the results below it.
    /// </summary>
    public interface ITestResultAware
    {
        int ID { get; }

        Project Project { get; }

        /// <summary>
        /// The cumulated result; a value worked out up to maxCacheAgeSeconds ago may be given
        /// (0: work it out now; negative: any age, until a result is stored).
        /// </summary>
        TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1);
    }
}
