/*
 * Tests the retry wrapper for database actions with settings that neither sleep nor collect
 * garbage between tries, so the tests run quickly. One action succeeds after failing, and one
 * fails every time.
 */
using System;
using Ralvenor.VoyagerLibrary.Data.Base;
using Xunit;

namespace SybeNix.Tests.Runtime
{
    public class AdoNetSimpleDatabaseProtectorTests
    {
        /// <summary>
        /// With RetryCount 1, both tests below still expect three runs of the action in total.
        /// </summary>
        private static readonly AdoNetSimpleDatabaseProtectorInformation Quick =
            new AdoNetSimpleDatabaseProtectorInformation { RetryCount = 1, SleepDelaySeconds = 0, DoGarbageCollectBeforeSleep = false };

        [Fact]
        public void A_failing_action_is_retried_until_it_succeeds()
        {
            var runs = 0;
            // Runs 1 and 2 throw and run 3 returns normally, so Protect stops after the third run.
            AdoNetSimpleDatabaseProtector.Protect(() => { if (++runs < 3) throw new InvalidOperationException(); }, Quick);
            Assert.Equal(3, runs);
        }

        [Fact]
        public void An_action_that_keeps_failing_throws_with_its_last_error_inside()
        {
            var runs = 0;
            // Every run throws with its own run number as the message. After three runs Protect
            // throws a plain Exception whose inner exception is the last error, carrying the
            // message 3.
            var x = Assert.Throws<Exception>(() =>
                AdoNetSimpleDatabaseProtector.Protect(() => throw new InvalidOperationException((++runs).ToString()), Quick));
            Assert.Equal(3, runs);
            Assert.Equal("3", x.InnerException.Message);
        }
    }
}
