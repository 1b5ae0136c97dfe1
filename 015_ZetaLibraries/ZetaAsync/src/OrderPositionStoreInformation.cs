namespace ZetaAsync
{
    /// <summary>
    /// How a new order position is stored: through which thread pool, synchronously or in the
    /// background, and what runs afterwards with which user value.
    /// </summary>
    public class OrderPositionStoreInformation
    {
        public object ThreadPoolManager { get; set; }
        public AsynchronousMode AsynchronousMode { get; set; }
        public object PostExecuteCallback { get; set; }
        public object UserValue { get; set; }
    }
}
