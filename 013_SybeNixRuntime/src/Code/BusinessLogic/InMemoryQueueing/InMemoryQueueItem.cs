namespace SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing
{
    /// <summary>
    /// One entry of an in-memory queue: the object it is about and what is to be done with it.
    /// </summary>
    public class InMemoryQueueItem
    {
        public InMemoryQueueItem()
        {
        }

        public InMemoryQueueItem(object item, string what)
        {
            Item = item;
            What = what;
        }

        public object Item { get; }

        /// <summary>
        /// The item as the data model of the update it carries.
        /// </summary>
        public object Model => Item;

        public string What { get; }

        public object Tag { get; set; }
    }
}
