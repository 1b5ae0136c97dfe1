using System;

namespace Ralvenor.VoyagerLibrary.Common.InMemoryCaching
{
    /// <summary>
    /// Keeps values in memory for a while (ObjectInCacheMaxLiveTimeSeconds), e.g. answers of a
    /// slow server, so asking again soon costs nothing.
    /// </summary>
    public class MemCacheManager
    {
        private readonly object _lock = new object();
        private readonly MemCacheBackendStorage _storage;

        public MemCacheManager()
        {
            _storage = new MemCacheBackendStorage(this);
        }

        public int ObjectInCacheMaxLiveTimeSeconds { get; set; } = 600;

        public int TotalItemsInCacheCount
        {
            get { lock (_lock) return _storage.TotalItemsInCacheCount; }
        }

        /// <summary>
        /// The value set under key, or defaultValue when there is none or it has expired.
        /// </summary>
        public object GetData(string key, object defaultValue)
        {
            lock (_lock)
            {
                if (!_storage.GetData(makeKey(key), out var holder) || holder.Key != key) return defaultValue;
                if (holder.CheckIfRemove(this))
                {
                    _storage.RemoveData(makeKey(key));
                    return defaultValue;
                }
                return holder.Item;
            }
        }

        public void SetData(string key, object value)
        {
            lock (_lock)
            {
                if (_storage.SupportsCleanupOldEntries) _storage.CleanupOldEntries();
                _storage.SetData(makeKey(key), new MemCacheItemHolder<object>(key, value));
            }
        }

        public bool RemoveData(string key)
        {
            lock (_lock) return _storage.RemoveData(makeKey(key));
        }

        /// <summary>
        /// Drops all values, or only those whose key the predicate accepts.
        /// </summary>
        public void InvalidateData(Func<string, bool> checkRemoveItem = null)
        {
            lock (_lock) _storage.InvalidateData(checkRemoveItem);
        }

        private static int makeKey(string key) => StringComparer.Ordinal.GetHashCode(key ?? string.Empty);
    }
}
