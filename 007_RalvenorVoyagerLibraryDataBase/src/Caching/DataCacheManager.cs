/*
 * Every member works on shared state under one lock. GetData first drops expired entries, then
 * looks up the key, so an expired entry counts as a miss. SetData and GetData both copy the table,
 * so no caller holds the cached instance. The counters change inside the same lock and are handed
 * out as a snapshot.
 */
namespace Ralvenor.VoyagerLibrary.Data.Caching
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Keeps the tables read by a querier, keyed by SQL and parameter values; each caller gets its
    /// own copy. Entries are dropped by table tag, all at once, or after MaxLiveTimeSeconds.
    /// </summary>
    public class DataCacheManager
    {
        /// <summary>
        /// Guards both _entries and _status; each member that touches them takes it.
        /// </summary>
        private readonly object _lock = new object();
        private readonly Dictionary<string, Entry> _entries = new Dictionary<string, Entry>();
        private readonly DataCacheManagerStatusInformation _status = new DataCacheManagerStatusInformation();

        public int MaxLiveTimeSeconds { get; set; } = 300;

        public DataCacheManagerStatusInformation StatusInformation
        {
            get
            {
                lock (_lock)
                {
                    // The item count is only refreshed here, not when entries are added or
                    // removed.
                    _status.ItemsInCacheCount = _entries.Count;
                    // A new object, so later counter changes do not alter what the caller holds.
                    return new DataCacheManagerStatusInformation
                    {
                        HitCount = _status.HitCount,
                        MissCount = _status.MissCount,
                        ItemsInCacheCount = _status.ItemsInCacheCount,
                        AddCount = _status.AddCount,
                        RemoveCount = _status.RemoveCount,
                        ScavengeRunCount = _status.ScavengeRunCount
                    };
                }
            }
        }

        public static string MakeKey(string sql, IEnumerable<IDbDataParameter> parameters)
        {
            var key = new StringBuilder(sql);
            foreach (var parameter in parameters ?? Enumerable.Empty<IDbDataParameter>())
            {
                // The '\0' separator keeps the SQL and each name=value pair apart, e.g. "SELECT
                // ...\0@id=5". The invariant culture keeps a value's text, and so the key, the
                // same under any locale.
                key.Append('\0').Append(parameter.ParameterName).Append('=').Append(Convert.ToString(parameter.Value, System.Globalization.CultureInfo.InvariantCulture));
            }

            return key.ToString();
        }

        public DataTable GetData(string key)
        {
            lock (_lock)
            {
                // Expired entries go before the lookup, so a stale table is never returned.
                scavenge();
                if (_entries.TryGetValue(key, out var entry))
                {
                    _status.HitCount++;
                    return entry.Table.Copy();
                }

                _status.MissCount++;
                return null;
            }
        }

        public void SetData(string key, DataTable table, DataCacheInformation information)
        {
            lock (_lock)
            {
                // Replaces any entry under the same key; AddCount rises for replacements too. The
                // age is measured from this moment.
                _entries[key] = new Entry(table.Copy(), information.Tags, DateTime.UtcNow);
                _status.AddCount++;
            }
        }

        public void InvalidateData()
        {
            lock (_lock)
            {
                // Each dropped entry counts as one removal.
                _status.RemoveCount += _entries.Count;
                _entries.Clear();
            }
        }

        public void InvalidateData(params string[] tags)
        {
            lock (_lock)
            {
                // Entries without tags are dropped by any tag invalidation. Tags compare ignoring
                // case, so "Users" also drops an entry tagged "users".
                remove(e => e.Tags.Length == 0 || e.Tags.Intersect(tags, StringComparer.OrdinalIgnoreCase).Any());
            }
        }

        private void scavenge()
        {
            // With 300 seconds, an entry created 301 seconds ago is removed and one created 299
            // seconds ago stays.
            var oldest = DateTime.UtcNow.AddSeconds(-MaxLiveTimeSeconds);
            // ScavengeRunCount only counts runs that find something to remove.
            if (_entries.Values.Any(e => e.Created < oldest))
            {
                _status.ScavengeRunCount++;
                remove(e => e.Created < oldest);
            }
        }

        private void remove(Func<Entry, bool> predicate)
        {
            // The keys are collected first, because removing from the dictionary while enumerating
            // it would throw.
            foreach (var key in _entries.Where(p => predicate(p.Value)).Select(p => p.Key).ToList())
            {
                _entries.Remove(key);
                _status.RemoveCount++;
            }
        }

        private class Entry
        {
            public Entry(DataTable table, string[] tags, DateTime created)
            {
                Table = table;
                Tags = tags;
                Created = created;
            }

            public DataTable Table { get; }

            public string[] Tags { get; }

            public DateTime Created { get; }
        }
    }
}
