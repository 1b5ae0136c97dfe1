namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using System.ComponentModel;

    public enum TestRunState
    {
        [Description("Unstarted")]
        Unstarted = 0,

        [Description("Running")]
        Running = 1,

        [Description("Finished")]
        Finished = 2,

        /// <summary>
        /// A run made but not started yet.
        /// </summary>
        Planned = Unstarted
    }
}
