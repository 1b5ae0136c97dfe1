namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// The work of a queued item, run on a thread-pool thread.
    /// </summary>
    public delegate void ThreadQueueWorkItemCallback(ThreadQueueWorkItemCallbackParameters state);

    /// <summary>
    /// Runs after the work of a queued item, on the thread that started the pool (the UI thread).
    /// </summary>
    public delegate void ThreadQueuePostExecuteCallback(ThreadQueuePostExecuteCallbackParameters state);
}
