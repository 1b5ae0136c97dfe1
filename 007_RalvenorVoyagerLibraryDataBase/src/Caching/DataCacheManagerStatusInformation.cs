/*
 * Counters of a DataCacheManager; only this assembly sets them, and callers receive copies taken
 * under the manager's lock.
 */
namespace Ralvenor.VoyagerLibrary.Data.Caching
{
    public class DataCacheManagerStatusInformation
    {
        public long HitCount { get; internal set; }

        public long MissCount { get; internal set; }

        public long ItemsInCacheCount { get; internal set; }

        public long AddCount { get; internal set; }

        public long RemoveCount { get; internal set; }

        public long ScavengeRunCount { get; internal set; }
    }
}
