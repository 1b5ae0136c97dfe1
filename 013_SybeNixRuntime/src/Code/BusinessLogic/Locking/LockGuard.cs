namespace SybeNix.Runtime.Code.BusinessLogic.Locking
{
    using System;

    /// <summary>
    /// Locks taken on objects; disposing it (or Unlock) gives them back. When the objects were
    /// locked by others, CanEdit is false and ErrorMessage says by whom.
    /// </summary>
    public class LockGuard : IDisposable
    {
        private readonly LockManager _manager;
        private string[] _keys;

        internal LockGuard(LockManager manager, string[] keys, string errorMessage)
        {
            _manager = manager;
            _keys = keys;
            ErrorMessage = errorMessage;
        }

        public bool CanEdit => ErrorMessage == null;

        public string ErrorMessage { get; }

        /// <summary>
        /// Gives the locks back once; returns how many holders in this program still hold the
        /// first object.
        /// </summary>
        public int Unlock()
        {
            var keys = _keys;
            _keys = new string[0];
            var remaining = 0;
            for (var i = keys.Length - 1; i >= 0; i--)
            {
                remaining = _manager.Release(keys[i]);
            }

            return remaining;
        }

        public void Dispose()
        {
            Unlock();
        }
    }
}
