/*
 * Checks the in-memory cache's expiry and selective invalidation, each test on a fresh
 * MemCacheManager.
 */
using System.Threading;
using Ralvenor.VoyagerLibrary.Common.InMemoryCaching;
using Xunit;

namespace SybeNix.Tests.VoyagerLibrary
{
    public class MemCacheManagerTests
    {
        [Fact]
        public void A_cached_value_is_served_until_its_lifetime_has_passed()
        {
            // A one-second lifetime; the 1100 ms sleep below leaves 100 ms of margin so the entry
            // is surely stale.
            var cache = new MemCacheManager { ObjectInCacheMaxLiveTimeSeconds = 1 };
            cache.SetData("capabilities.7", "answer");

            Assert.Equal("answer", cache.GetData("capabilities.7", null));
            Thread.Sleep(1100);
            Assert.Null(cache.GetData("capabilities.7", null));
            // Zero items shows the expired entry is gone from the cache, not just skipped by
            // GetData.
            Assert.Equal(0, cache.TotalItemsInCacheCount);
        }

        [Fact]
        public void Invalidating_drops_only_the_keys_the_predicate_accepts()
        {
            var cache = new MemCacheManager();
            cache.SetData("bt.1", 1);
            cache.SetData("user.1", 2);

            // The predicate sees each key: "bt.1" matches the prefix and goes, while "user.1"
            // stays with its value 2.
            cache.InvalidateData(key => key.StartsWith("bt."));

            Assert.Null(cache.GetData("bt.1", null));
            Assert.Equal(2, cache.GetData("user.1", null));
        }
    }
}
