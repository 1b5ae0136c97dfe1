namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// Queued work items of a higher priority run before those of a lower one.
    /// </summary>
    public enum ThreadQueueWorkItemPriority
    {
        Lowest,
        BelowNormal,
        Normal,
        AboveNormal,
        Highest
    }
}
