namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    using System.ComponentModel;

    /// <summary>
    /// What a test result means; the order is the weight in cumulation (a failure outweighs all).
    /// </summary>
    public enum TestResultMode
    {
        [Description("Not tested")]
        Empty = 0,

        [Description("Not applicable")]
        None = 1,

        [Description("Successful")]
        Successful = 2,

        [Description("Partially successful")]
        Partially = 3,

        [Description("Failure")]
        Failure = 4
    }
}
