namespace Ralvenor.VoyagerLibrary.Data.Base
{
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using System;
    using System.Diagnostics;
    using System.Threading;

    /// <summary>
    /// provides primitive mechanics to protect database access, by simply retrying a certain number
    /// a action, if any given exceptions occur. Has configurable sleep-delay between retries.
    /// </summary>
    public static class AdoNetSimpleDatabaseProtector
    {
        /// <summary>
        /// Protects the execution of the action by simply retrying the execution a few times,
        /// ignoring any kind of exception.
        /// </summary>
        /// <param name="action">the action to execute</param>
        /// <param name="info">optional information about the protection procedures</param>
        public static void Protect(Action action, AdoNetSimpleDatabaseProtectorInformation info = null)
        {
            // A null info gets the defaults: protection on, 3 retries, 2 seconds delay, garbage
            // collection on.
            info = info ?? new AdoNetSimpleDatabaseProtectorInformation();

            if (info.Use)
            {
                var retryCount = 0;
                // Ends only on success or by throwing once the retries are used up; there is no
                // cancellation.
                while (true)
                {
                    try
                    {
                        if (action != null)
                        {
                            action();
                        }
                        // Leaving the loop only on success; a null action counts as success and
                        // returns at once.
                        break;
                    }
                    catch (Exception exc)
                    {
                        Trace.TraceWarning(string.Format("Error during database operation. ('{0}').", info.Info), exc);
                        // Post-increment compares the count before this failure, so with
                        // RetryCount 3 the action runs up to five times: failures 1 to 4 each pass
                        // the check (0..3 > 3 is false) and the fifth failure throws.
                        if (retryCount++ > info.RetryCount)
                        {
                            // The original exception stays attached as the inner exception, so
                            // callers see the last failure behind the retry error.
                            throw new Exception(string.Format(Properties.Resources.TriedTooOften, info.RetryCount), exc);
                        }

                        if (info.DoGarbageCollectBeforeSleep)
                        {
                            Trace.TraceInformation(
                                string.Format(
                                    "Error '{0}' during database operation, tried {1} times, doing a garbage collect now.",
                                    exc, retryCount));
                            // Runs on every failed attempt before the sleep, not only once.
                            GC.Collect();
                        }

                        Trace.TraceInformation(
                            string.Format(
                                "Error '{0}' during database operation, tried {1} times, sleeping for {2} seconds and retry again.",
                                exc, retryCount, info.SleepDelaySeconds));
                        // A SleepDelaySeconds of zero retries immediately; a negative value makes
                        // TimeSpan.FromSeconds yield a negative span, which Thread.Sleep rejects
                        // with an exception.
                        Thread.Sleep(TimeSpan.FromSeconds(info.SleepDelaySeconds));
                    }
                }
            }
            else
            {
                // Without protection any exception from the action reaches the caller unlogged and
                // unwrapped.
                if (action != null)
                {
                    action();
                }
            }
        }
    }

    /// <summary>
    /// contains all information that is relevant for the Protection mechanisms
    /// </summary>
    public class AdoNetSimpleDatabaseProtectorInformation
    {
        public const int DefaultRetryCount = 3;
        public const int DefaultSleepDelaySeconds = 2;

        /// <summary>
        /// debug information
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// indicates, if the protection should be used at all.
        /// </summary>
        public bool Use { get; set; } = true;

        /// <summary>
        /// indicates how often the protected action should be re-executed
        /// upon failure.
        /// </summary>
        public int RetryCount { get; set; } = DefaultRetryCount;

        /// <summary>
        /// indicates how long the thread should be sleeped inbetween
        /// the retries.
        /// </summary>
        public int SleepDelaySeconds { get; set; } = DefaultSleepDelaySeconds;

        /// <summary>
        /// indicates if the objects used by the protected action should be cleaned up
        /// before the sleep starts and the next retry takes place.
        /// </summary>
        public bool DoGarbageCollectBeforeSleep { get; set; } = true;

        /// <summary>
        /// the current data cache manager (if set). Is not used by the simple database
        /// protector.
        /// </summary>
        public DataCacheManager DataCacheManager { get; set; }
    }
}
