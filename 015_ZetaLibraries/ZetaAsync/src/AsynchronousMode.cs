namespace ZetaAsync
{
    /// <summary>
    /// How a piece of work is run: on the calling thread or in the background, and how it is
    /// queued with other work.
    /// </summary>
    public enum AsynchronousMode
    {
        Default,
        AllAggregated,
        AllowParallelMultiExecution,
        AlwaysAsynchronous,
        AsyncAndReuse,
        Asynchronous,
        AsynchronousWithTransaction,
        AsynchronousWork,
        BackgroundIndependentThread,
        Blocking,
        CancelAndStartTask,
        CustomThreadPool,
        DefinetlyUseAsynchrony,
        Delayed,
        DoConcurrent,
        EnforceSynchronous,
        ForceSynchronous,
        KeepOnlyNewest,
        Maybe,
        MultiThreaded,
        NonAsynchronous,
        NonBlocking,
        None,
        OnThreadPool,
        OnThreadPoolWaitEnd,
        OnlyOne,
        OpenTask,
        Queue,
        Queued,
        Synchronous,
        SynchronousEnsurePreExecute,
        ThreadPool,
        Wait,
        WaitX
    }
}
