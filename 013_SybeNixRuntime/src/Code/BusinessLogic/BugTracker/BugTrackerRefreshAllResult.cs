namespace SybeNix.Runtime.Code.BusinessLogic.BugTracker
{
    using System.Collections.Generic;

    /// <summary>
    /// What refreshing the status of all linked bug tracker issues came to: each issue counts as
    /// changed, unchanged or failed.
    /// </summary>
    public class BugTrackerRefreshAllResult
    {
        public int ChangedCount { get; set; }

        public int UnchangedCount { get; set; }

        public List<BugTrackerOneSyncError> Errors { get; } = new List<BugTrackerOneSyncError>();

        public int ErrorCount => Errors.Count;

        public int Count => ChangedCount + UnchangedCount + ErrorCount;
    }

    /// <summary>
    /// An issue whose status could not be refreshed: the linked item and what went wrong.
    /// </summary>
    public class BugTrackerOneSyncError
    {
        public string ElementInfo { get; set; }

        public string ErrorSummary { get; set; }
    }
}
