namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// Work items queued together (e.g. for one screen) so that they can be cancelled together.
    /// </summary>
    public class ThreadPoolWorkItemGroup
    {
        private readonly ThreadPoolManager _manager;

        internal ThreadPoolWorkItemGroup(ThreadPoolManager manager, string name)
        {
            _manager = manager;
            Name = name;
        }

        public string Name { get; }

        public void QueueWorkItem(string description, ThreadQueueWorkItemCallback callback,
            ThreadQueueWorkItemCallbackParameters parameters)
        {
            _manager.Enqueue(description, callback, parameters, ThreadQueueWorkItemPriority.Normal, this);
        }

        /// <summary>
        /// Cancels the group's queued and running items; with wait, returns once none of them runs.
        /// </summary>
        public void CancelAll(bool wait)
        {
            _manager.CancelAll(this, wait);
        }
    }
}
