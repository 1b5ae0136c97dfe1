/*
 * Keeps cached entries in a dictionary keyed by an int, where each holder also carries its string
 * key, and relies on the owning manager for the maximum live time used when sweeping. Get, set and
 * remove calls go straight to the dictionary. InvalidateData drops either everything or the
 * entries whose string key matches a predicate. CleanupOldEntries drops the entries whose holder
 * reports that they have expired. Both removal passes collect the keys first and remove them
 * afterwards, because a Dictionary cannot be changed while its keys are being enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvenor.VoyagerLibrary.Common.InMemoryCaching
{
    /// <summary>
    ///     Cache backend storage
    /// </summary>
    internal class MemCacheBackendStorage
    {
        #region Member variables

        /// <summary>
        /// The int key is separate from the holder's string Key, and only the string Key is passed
        /// to the InvalidateData predicate.
        /// </summary>
        private readonly Dictionary<int, MemCacheItemHolder<object>> _dataCache =
            new Dictionary<int, MemCacheItemHolder<object>>();

        private readonly MemCacheManager _owner;

        #endregion

        public MemCacheBackendStorage(MemCacheManager owner)
        {
            _owner = owner;
        }

        public int TotalItemsInCacheCount
        {
            get { return _dataCache.Count; }
        }

        public bool SupportsCleanupOldEntries
        {
            get { return true; }
        }

        /// <summary>
        /// A null predicate clears the whole cache; otherwise each entry is removed when the
        /// predicate returns true for its string Key.
        /// </summary>
        public void InvalidateData(Func<string, bool> checkRemoveItem)
        {
            if (checkRemoveItem == null)
            {
                _dataCache.Clear();
            }
            else
            {
                // Keys are gathered before any removal, because removing while enumerating Keys
                // throws InvalidOperationException.
                List<int> keysToRemove = new List<int>();
                foreach (int key in _dataCache.Keys)
                {
                    MemCacheItemHolder<object> info = _dataCache[key];
                    if (checkRemoveItem(info.Key))
                        keysToRemove.Add(key);
                }
                foreach (int key in keysToRemove)
                {
                    _dataCache.Remove(key);
                }
            }
        }


        /// <summary>
        /// On a miss, result is set to null and the method returns false.
        /// </summary>
        public bool GetData(int key, out MemCacheItemHolder<object> result)
        {
            MemCacheItemHolder<object> item;
            if (_dataCache.TryGetValue(key, out item))
            {
                result = item;
                return true;
            }
            result = null;
            return false;
        }

        public void SetData(int key, MemCacheItemHolder<object> memCacheItemHolder)
        {
            // The indexer overwrites an existing entry with the same key instead of throwing, as
            // Add would.
            _dataCache[key] = memCacheItemHolder;
        }

        public bool RemoveData(int key)
        {
            return _dataCache.Remove(key);
        }

        public int CleanupOldEntries()
        {
            int removed = 0;

            // ToList materializes the expired keys before the loop removes anything, for the same
            // enumeration reason.
            foreach (var key in (from k in _dataCache.Keys
                                 select new { key = k, info = _dataCache[k] }
                                          into b
                                          where b.info.CheckIfRemove(_owner)
                                         select b.key).ToList())
            {
                // Only keys that were actually removed are counted in the returned total.
                if (_dataCache.Remove(key))
                {
                    removed++;
                }
            }

            return removed;
        }
    }
}
