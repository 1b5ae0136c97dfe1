/*
 * Holds one queued piece of work as values fixed in the constructor; only the cancel flag can
 * change afterwards.
 */
namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// One piece of queued work with its parameters, priority and group.
    /// </summary>
    internal sealed class ThreadPoolWorkItem
    {
        public ThreadPoolWorkItem(ThreadQueueWorkItemCallback callback, ThreadQueueWorkItemCallbackParameters parameters,
            ThreadQueueWorkItemPriority priority, ThreadPoolWorkItemGroup group)
        {
            Callback = callback;
            Parameters = parameters;
            Priority = priority;
            Group = group;
        }

        public ThreadQueueWorkItemCallback Callback { get; }

        public ThreadQueueWorkItemCallbackParameters Parameters { get; }

        public ThreadQueueWorkItemPriority Priority { get; }

        public ThreadPoolWorkItemGroup Group { get; }

        /// <summary>
        /// Read through the parameters at each call, so it follows their current description.
        /// </summary>
        public string Description => Parameters.Description;

        /// <summary>
        /// Volatile, so a cancel set on one thread is seen by another.
        /// </summary>
        public volatile bool IsCanceled;
    }
}
