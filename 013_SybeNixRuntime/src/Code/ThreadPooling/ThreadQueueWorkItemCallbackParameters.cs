namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// Given when queueing an item and handed to its work: what runs afterwards and what the work
    /// passes on to it.
    /// </summary>
    public class ThreadQueueWorkItemCallbackParameters
    {
        public string Description { get; internal set; }

        public ThreadQueuePostExecuteCallback PostExecute { get; set; }

        /// <summary>
        /// Set by the work; the post-execute step reads it as its Tag.
        /// </summary>
        public object PostExecuteTag { get; set; }

        public bool IsCanceled { get; internal set; }
    }
}
