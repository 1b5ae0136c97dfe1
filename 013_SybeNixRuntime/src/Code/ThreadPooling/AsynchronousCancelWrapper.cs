namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;

    /// <summary>
    /// A cancel that asks a function (e.g. a background worker's CancellationPending) and can
    /// also be cancelled directly.
    /// </summary>
    public class AsynchronousCancelWrapper : IAsynchronousCancel
    {
        private readonly Func<bool> _wantCancel;
        private volatile bool _cancelled;

        public AsynchronousCancelWrapper(Func<bool> wantCancel)
        {
            _wantCancel = wantCancel;
        }

        public virtual bool WantCancel => _cancelled || (_wantCancel != null && _wantCancel());

        public void Cancel()
        {
            _cancelled = true;
        }
    }
}
