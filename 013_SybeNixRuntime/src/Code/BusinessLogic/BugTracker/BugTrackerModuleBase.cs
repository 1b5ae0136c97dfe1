namespace SybeNix.Runtime.Code.BusinessLogic.BugTracker
{
    /// <summary>
    /// The bug tracker connection of a host, as the runtime hands it on; the program that has one
    /// derives its module from this.
    /// </summary>
    public abstract class BugTrackerModuleBase
    {
        /// <summary>
        /// Whether the current project has the tracker switched on.
        /// </summary>
        public abstract bool IsEnabled { get; }

        /// <summary>
        /// Whether notes added in the tracker are imported into the planned test cases of the
        /// test runs.
        /// </summary>
        public abstract bool EnableImportTestRunCommentsFromBugTracker { get; }
    }
}
