namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids
{
    using System.ComponentModel;

    /// <summary>
    /// Which test runs of a plan count when the plan's results are cumulated, and how results
    /// not given yet count.
    /// </summary>
    public enum TestRunCumulationMode
    {
        [Description("Latest")]
        Latest = 0,

        [Description("Latest finished")]
        LatestFinished = 1,

        [Description("All")]
        All = 2,

        [Description("All finished")]
        AllFinished = 3,

        [Description("All, results not given count as successful")]
        UnknownIsOk = 4,

        [Description("All, results not given count as failed")]
        UnknownIsError = 5
    }
}
