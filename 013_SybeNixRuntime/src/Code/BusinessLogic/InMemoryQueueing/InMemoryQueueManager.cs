namespace SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing
{
    using System.Collections.Generic;

    /// <summary>
    /// The queues of one project through which background work hands results to the user
    /// interface. Items of the kinds that the user interface shows are put into the queue it reads.
    /// </summary>
    public class InMemoryQueueManager
    {
        private readonly Dictionary<InMemoryQueueType, LinkedList<InMemoryQueueItem>> _queues =
            new Dictionary<InMemoryQueueType, LinkedList<InMemoryQueueItem>>();

        /// <summary>
        /// An item that is already waiting with the same object and kind is not queued twice,
        /// unless allowDuplicate is set.
        /// </summary>
        public void Enqueue(InMemoryQueueType type, InMemoryQueueItem item, bool allowDuplicate = false)
        {
            lock (_queues)
            {
                var queue = getQueue(getTarget(type));
                if (!allowDuplicate)
                {
                    foreach (var waiting in queue)
                    {
                        if (waiting.What == item.What && waiting.Item != null && Equals(waiting.Item, item.Item))
                        {
                            return;
                        }
                    }
                }

                queue.AddLast(item);
            }
        }

        /// <summary>
        /// The oldest item of the queue, or null when it is empty.
        /// </summary>
        public InMemoryQueueItem Dequeue(InMemoryQueueType type)
        {
            lock (_queues)
            {
                var queue = getQueue(type);
                if (queue.Count == 0)
                {
                    return null;
                }

                var item = queue.First.Value;
                queue.RemoveFirst();
                return item;
            }
        }

        private static InMemoryQueueType getTarget(InMemoryQueueType type)
        {
            switch (type)
            {
                case InMemoryQueueType.StateImage:
                case InMemoryQueueType.AdditionalColumn:
                    return InMemoryQueueType.UpdateGui;
                case InMemoryQueueType.UriSchemeQueue:
                    return InMemoryQueueType.HandleIncomingObject;
                default:
                    return type;
            }
        }

        private LinkedList<InMemoryQueueItem> getQueue(InMemoryQueueType type)
        {
            if (!_queues.TryGetValue(type, out var queue))
            {
                _queues[type] = queue = new LinkedList<InMemoryQueueItem>();
            }

            return queue;
        }
    }
}
