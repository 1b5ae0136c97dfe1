namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// A cancel that wants to stop once it was cancelled or once the given time has passed since
    /// it was made.
    /// </summary>
    public class AsynchronousCancelTimeOutWrapper : AsynchronousCancelWrapper
    {
        public static readonly TimeSpan Short = TimeSpan.FromSeconds(10);
        public static readonly TimeSpan Normal = TimeSpan.FromMinutes(1);

        private readonly Stopwatch _watch = Stopwatch.StartNew();
        private readonly TimeSpan _timeOut;

        public AsynchronousCancelTimeOutWrapper(TimeSpan timeOut)
            : base(null)
        {
            _timeOut = timeOut;
        }

        public override bool WantCancel => base.WantCancel || _watch.Elapsed >= _timeOut;
    }
}
