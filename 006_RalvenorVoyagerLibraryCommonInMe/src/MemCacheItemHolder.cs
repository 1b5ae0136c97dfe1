/*
 * Wraps a cached value with its string key and its local creation time, so that storage can judge
 * expiry against the manager's maximum live time.
 */
using System;

namespace Ralvenor.VoyagerLibrary.Common.InMemoryCaching
{
    public class MemCacheItemHolder<T>
    {
        #region Member variables

        private readonly DateTime _dateCreated;

        #endregion

        public MemCacheItemHolder(string key, T item)
        {
            Key = key;
            Item = item;
            _dateCreated = DateTime.Now;
        }

        public string Key { get; private set; }
        public T Item { get; private set; }

        internal bool CheckIfRemove(MemCacheManager memCacheManager)
        {
            // For example, an item created at 10:00:00 with a limit of 60 seconds becomes
            // removable only after 10:01:00, because the comparison is strictly greater than.
            DateTime removeTime = _dateCreated.AddSeconds(memCacheManager.ObjectInCacheMaxLiveTimeSeconds);

            return DateTime.Now > removeTime;
        }
    }
}
