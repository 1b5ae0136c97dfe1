namespace SybeNix.Tests.Runtime.App
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using SybeNix.Runtime.Code.ThreadPooling;
    using Xunit;

    public class ThreadPoolManagerTests
    {
        /// <summary>
        /// Stands for the UI thread: posts are run when the test pumps them.
        /// </summary>
        private sealed class PumpContext : SynchronizationContext
        {
            /// <summary>
            /// Posts can arrive from pool threads, so a thread-safe blocking collection holds them
            /// until the test pumps them.
            /// </summary>
            private readonly BlockingCollection<Action> _posted = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state) => _posted.Add(() => d(state));

            public void PumpOne()
            {
                // Waits up to 10 seconds for one post and fails with a message if none comes, so a
                // missing report-back cannot hang the test.
                Assert.True(_posted.TryTake(out var action, TimeSpan.FromSeconds(10)), "nothing was reported back");
                action();
            }
        }

        private static ThreadPoolManager startOnPump(PumpContext pump)
        {
            // The old context is restored in finally, so the test thread keeps its own context
            // even when creating or starting the manager throws.
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(pump);
            try
            {
                // One worker thread, so in the cancel test the second item cannot start while the
                // first one is running.
                var manager = new ThreadPoolManager(1);
                manager.Start();
                return manager;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(old);
            }
        }

        [Fact]
        public void Work_runs_in_the_background_and_reports_back_on_the_starting_thread()
        {
            var pump = new PumpContext();
            var manager = startOnPump(pump);
            int testThread = Thread.CurrentThread.ManagedThreadId, workThread = 0, postThread = 0;
            ThreadQueuePostExecuteCallbackParameters reported = null;

            manager.QueueWorkItem("work", ZetaAsync.AsynchronousMode.Asynchronous,
                state =>
                {
                    workThread = Thread.CurrentThread.ManagedThreadId;
                    // The tag set in the work callback is expected to reach the post-execute
                    // callback as its Tag, as the assert for 42 below checks.
                    state.PostExecuteTag = 42;
                },
                ThreadPoolManager.MakePostExecuteCallback(state =>
                {
                    postThread = Thread.CurrentThread.ManagedThreadId;
                    reported = state;
                }));
            // The post-execute callback only runs when it is pumped here, so it runs on the test
            // thread. That is why postThread equals testThread.
            pump.PumpOne();

            Assert.NotEqual(testThread, workThread);
            Assert.Equal(testThread, postThread);
            Assert.Equal(42, reported.Tag);
            Assert.False(reported.IsCanceled);
            Assert.Null(reported.Exception);
            Assert.Contains("work", manager.StatusInformation.QueueEntryLog);
        }

        [Fact]
        public void Cancelling_a_group_stops_its_running_item_and_drops_the_queued_ones()
        {
            var pump = new PumpContext();
            var manager = startOnPump(pump);
            var group = manager.CreateWorkItemGroup("area");
            // The event makes sure the first item is running, and the second is still queued,
            // before CancelAll is called.
            var started = new ManualResetEventSlim();
            bool secondRan = false;
            var results = new ConcurrentDictionary<string, ThreadQueuePostExecuteCallbackParameters>();
            ThreadQueueWorkItemCallbackParameters report() =>
                ThreadPoolManager.MakePostExecuteCallback(s => results[s.Description] = s);

            group.QueueWorkItem("first", s =>
            {
                started.Set();
                while (true)
                {
                    // This loop has no exit of its own. Only a cancellation raised by
                    // CheckWantCancel ends the first item.
                    ThreadPoolManager.Instance.CheckWantCancel();
                    Thread.Sleep(10);
                }
            }, report());
            group.QueueWorkItem("second", s => secondRan = true, report());
            Assert.True(started.Wait(TimeSpan.FromSeconds(10)));

            // Cancelling is expected to post one report per item, running and queued alike, so
            // exactly two posts are pumped next.
            group.CancelAll(true);
            pump.PumpOne();
            pump.PumpOne();

            Assert.True(results["first"].IsCanceled);
            Assert.True(results["second"].IsCanceled);
            // The second item was dropped before it ran, yet it still reported back as cancelled.
            Assert.False(secondRan);
            Assert.True(manager.IsIdle);
        }
    }
}
