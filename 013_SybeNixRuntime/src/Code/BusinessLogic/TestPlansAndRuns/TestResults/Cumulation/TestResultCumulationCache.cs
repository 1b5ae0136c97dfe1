/*
 * Serves one object's cumulated test result from the project's application cache, and works it out
 * again only when none is kept or the kept one is too old.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation
{
    using System;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Keeps worked-out cumulations in the project's application cache until anything of test
    /// plans and runs is stored or deleted.
    /// </summary>
    public static class TestResultCumulationCache
    {
        public const string CacheName = "TestResultCumulations";

        public static TestResultCumulationInfo Get(DBObjectBase owner, int maxCacheAgeSeconds, Func<TestResultCumulationInfo> cumulate)
        {
            var cache = owner.Project.ApplicationCacheManager;
            // A plan with ID 7 in a table named "TestPlans" would be kept as "TestPlans#7".
            var key = owner.TableName + "#" + owner.ID;
            var kept = cache.GetOrAdd<TestResultCumulationInfo>(CacheName, key, () => null);
            // A negative age accepts any kept value; with 60, a value created 90 seconds ago
            // fails.
            if (kept != null && (maxCacheAgeSeconds < 0 || kept.Created > DateTime.Now.AddSeconds(-maxCacheAgeSeconds)))
            {
                return kept;
            }

            if (kept != null)
            {
                // This drops the whole named cache, so the GetOrAdd below runs cumulate afresh.
                cache.Invalidate(CacheName);
            }

            return cache.GetOrAdd(CacheName, key, cumulate);
        }
    }
}
