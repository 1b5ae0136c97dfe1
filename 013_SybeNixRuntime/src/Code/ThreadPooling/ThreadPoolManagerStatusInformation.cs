namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// A snapshot of the thread pool, for the live statistics.
    /// </summary>
    public class ThreadPoolManagerStatusInformation
    {
        public int NumberOfActiveThreads { get; internal set; }

        public int NumberOfThreadsInUse { get; internal set; }

        public long NumberOfCompletedWorkItems { get; internal set; }

        public int NumberOfQueuedWorkItems { get; internal set; }

        public int NumberOfWorkItemsGroups { get; internal set; }

        /// <summary>
        /// The descriptions of the queued items, one a line.
        /// </summary>
        public string QueueEntryNames { get; internal set; }

        /// <summary>
        /// The items run since the log was last cleared, one a line.
        /// </summary>
        public string QueueEntryLog { get; internal set; }
    }
}
