/*
 * A priority work queue served by a fixed set of background threads. Items enter through
 * QueueWorkItem or a group's Enqueue; worker threads take them from the head under one lock, run
 * the callback, and then hand the post-execute step or an error notice to the synchronization
 * context that Start captured. The single monitor _lock guards the queue, the running list, the
 * counters and the log; Enqueue and the end of each item pulse it, waking idle workers and
 * CancelAll waiters. CheckWantCancel looks at three sources of cancellation: the shutdown flag, a
 * caller's cancel object, and the flag of the item running on the current thread.
 */
namespace SybeNix.Runtime.Code.ThreadPooling
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Ralvenor.VoyagerLibrary.Logging;
    using SybeNix.Runtime.Code.AppHost;
    using ZetaAsync;

    /// <summary>
    /// Runs queued work on its own background threads, highest priority first, and hands each
    /// item's post-execute step back to the thread that started the pool (the UI thread).
    /// </summary>
    public class ThreadPoolManager
    {
        /// <summary>
        /// The finish log keeps the newest 1000 lines; older lines drop off the front.
        /// </summary>
        private const int MaxLogLines = 1000;

        /// <summary>
        /// Created on first access to Instance; other pools can still be built through the
        /// constructor.
        /// </summary>
        private static ThreadPoolManager _instance;

        /// <summary>
        /// Per thread, and set only while execute runs an item, so CheckWantCancel can tell whether
        /// the item on the calling thread was cancelled.
        /// </summary>
        [ThreadStatic]
        private static ThreadPoolWorkItem _currentItem;

        private readonly object _lock = new object();
        private readonly List<ThreadPoolWorkItem> _queue = new List<ThreadPoolWorkItem>();
        private readonly List<ThreadPoolWorkItem> _running = new List<ThreadPoolWorkItem>();
        private readonly List<string> _log = new List<string>();
        private readonly int _threadCount;
        private int _startedThreads;
        private int _groupCount;
        private long _completedCount;
        /// <summary>
        /// Captured by Start. When it is null (Start ran on a thread without a context),
        /// post-execute steps run on whichever thread finishes the item.
        /// </summary>
        private SynchronizationContext _context;

        public ThreadPoolManager(int threadCount = 0)
        {
            // Zero or less picks the processor count clamped to 2..4, e.g. 8 cores give 4 threads
            // and 1 core gives 2.
            _threadCount = threadCount > 0 ? threadCount : Math.Max(2, Math.Min(4, Environment.ProcessorCount));
        }

        /// <summary>
        /// The program's pool.
        /// </summary>
        public static ThreadPoolManager Instance => LazyInitializer.EnsureInitialized(ref _instance, () => new ThreadPoolManager());

        /// <summary>
        /// Set while the program shuts down: queued items are dropped, running ones are asked to stop.
        /// </summary>
        public static volatile bool WantCancelAllForShutDown;

        /// <summary>
        /// The work loops never end, so once started the pool stays started.
        /// </summary>
        public bool IsStarted => _startedThreads > 0;

        public int QueuedWorkItemSize
        {
            get { lock (_lock) return _queue.Count; }
        }

        public bool IsIdle
        {
            get { lock (_lock) return _queue.Count == 0 && _running.Count == 0; }
        }

        public ThreadPoolManagerStatusInformation StatusInformation
        {
            get
            {
                lock (_lock)
                {
                    // Built under the lock, so the counts and the lists agree with each other.
                    return new ThreadPoolManagerStatusInformation
                    {
                        NumberOfActiveThreads = _startedThreads,
                        NumberOfThreadsInUse = _running.Count,
                        NumberOfCompletedWorkItems = _completedCount,
                        NumberOfQueuedWorkItems = _queue.Count,
                        NumberOfWorkItemsGroups = _groupCount,
                        QueueEntryNames = string.Join(Environment.NewLine, _queue.Select(i => i.Description)),
                        QueueEntryLog = string.Join(Environment.NewLine, _log)
                    };
                }
            }
        }

        /// <summary>
        /// Starts the threads; call it on the UI thread, whose context then runs the post-execute
        /// steps. Items queued before run from now on.
        /// </summary>
        public void Start()
        {
            lock (_lock)
            {
                // A second Start does nothing and keeps the context captured by the first.
                if (IsStarted)
                {
                    return;
                }

                _context = SynchronizationContext.Current;
                // The counter is the field itself and ends at _threadCount. Threads started early
                // block on _lock in work until Start releases it.
                for (_startedThreads = 0; _startedThreads < _threadCount; _startedThreads++)
                {
                    new Thread(work) { IsBackground = true, Name = "SybeNix thread pool " + _startedThreads }.Start();
                }
            }
        }

        /// <summary>
        /// Null until the pool has been started.
        /// </summary>
        public ThreadPoolWorkItemGroup CreateWorkItemGroup(string name)
        {
            lock (_lock)
            {
                // Before Start the caller gets null, not an exception.
                if (!IsStarted)
                {
                    return null;
                }

                // Only ever grows; it counts the groups created, for the status display.
                _groupCount++;
                return new ThreadPoolWorkItemGroup(this, name);
            }
        }

        public static ThreadQueueWorkItemCallbackParameters MakePostExecuteCallback(ThreadQueuePostExecuteCallback postExecute)
        {
            return new ThreadQueueWorkItemCallbackParameters { PostExecute = postExecute };
        }

        public void QueueWorkItem(string description, ThreadQueueWorkItemCallback callback,
            ThreadQueueWorkItemPriority priority = ThreadQueueWorkItemPriority.Normal)
        {
            // This overload always queues the item and never runs it inline.
            Enqueue(description, callback, null, priority, null);
        }

        public void QueueWorkItem(string description, AsynchronousMode mode, ThreadQueueWorkItemCallback callback,
            ThreadQueueWorkItemCallbackParameters parameters = null,
            ThreadQueueWorkItemPriority priority = ThreadQueueWorkItemPriority.Normal)
        {
            // The synchronous modes run the item inline on the calling thread through the same
            // execute path. Its post-execute step still goes through runOnStartingThread, which
            // runs it directly when the caller is already on the captured context.
            switch (mode)
            {
                case AsynchronousMode.Synchronous:
                case AsynchronousMode.ForceSynchronous:
                case AsynchronousMode.EnforceSynchronous:
                case AsynchronousMode.SynchronousEnsurePreExecute:
                case AsynchronousMode.NonAsynchronous:
                case AsynchronousMode.Blocking:
                    execute(makeItem(description, callback, parameters, priority, null));
                    return;
                // Queued items with the same description are removed and finished as cancelled, so
                // their post-execute steps still run; items already running are left alone.
                case AsynchronousMode.KeepOnlyNewest:
                    List<ThreadPoolWorkItem> older;
                    lock (_lock)
                    {
                        older = _queue.Where(i => i.Description == description).ToList();
                        _queue.RemoveAll(older.Contains);
                    }

                    older.ForEach(cancelQueued);
                    break;
                // The new item is dropped without notice when an item with the same description is
                // queued or running.
                case AsynchronousMode.OnlyOne:
                    lock (_lock)
                    {
                        if (_queue.Concat(_running).Any(i => i.Description == description))
                        {
                            return;
                        }
                    }

                    break;
            }

            // Every mode not listed above also arrives here and is queued normally.
            Enqueue(description, callback, parameters, priority, null);
        }

        /// <summary>
        /// Throws an OperationCanceledException when the given cancel wants to stop, when the work
        /// item running on this thread was cancelled, or when the program shuts down.
        /// </summary>
        public static void CheckWantCancel(IAsynchronousCancel cancel = null)
        {
            // The item check applies only on a thread that is inside execute; on any other thread,
            // only the shutdown flag and the given cancel object count.
            if (WantCancelAllForShutDown || (cancel != null && cancel.WantCancel) ||
                (_currentItem != null && _currentItem.IsCanceled))
            {
                throw new OperationCanceledException();
            }
        }

        public void CheckWantCancel()
        {
            // Shortcut for the static form with no cancel object.
            CheckWantCancel(null);
        }

        public void ClearQueueItemLog()
        {
            lock (_lock)
            {
                _log.Clear();
            }
        }

        internal void Enqueue(string description, ThreadQueueWorkItemCallback callback,
            ThreadQueueWorkItemCallbackParameters parameters, ThreadQueueWorkItemPriority priority,
            ThreadPoolWorkItemGroup group)
        {
            var item = makeItem(description, callback, parameters, priority, group);
            // During shutdown the item is never queued; it is finished at once as cancelled, so
            // its post-execute step still runs.
            if (WantCancelAllForShutDown)
            {
                cancelQueued(item);
                return;
            }

            lock (_lock)
            {
                // Inserted before the first item with a lower priority value, so equal priorities
                // run first in, first out. E.g. with priorities [2, 1, 1], a new 1 goes to index 3
                // and a new 2 goes to index 1.
                int index = _queue.FindIndex(i => i.Priority < priority);
                _queue.Insert(index < 0 ? _queue.Count : index, item);
                // PulseAll wakes every waiting worker; those that find the queue empty again go
                // back to waiting.
                Monitor.PulseAll(_lock);
            }
        }

        internal void CancelAll(ThreadPoolWorkItemGroup group, bool wait)
        {
            List<ThreadPoolWorkItem> queued;
            lock (_lock)
            {
                // Queued items of the group are taken out of the queue. Running ones are only
                // flagged, and they stop when their callback calls CheckWantCancel or when the
                // callback returns.
                queued = _queue.Where(i => i.Group == group).ToList();
                _queue.RemoveAll(queued.Contains);
                _running.Where(i => i.Group == group).ToList().ForEach(i => i.IsCanceled = true);
            }

            // Finished after the lock is released, so post-execute steps that run inline do not
            // hold it.
            queued.ForEach(cancelQueued);

            if (wait)
            {
                lock (_lock)
                {
                    // Waits until every running item of the group has left _running. The item on
                    // the calling thread is left out, so a callback can cancel its own group and
                    // wait without waiting on itself; each worker's PulseAll at the end of an item
                    // wakes this loop.
                    while (_running.Any(i => i.Group == group && i != _currentItem))
                    {
                        Monitor.Wait(_lock);
                    }
                }
            }
        }

        private static ThreadPoolWorkItem makeItem(string description, ThreadQueueWorkItemCallback callback,
            ThreadQueueWorkItemCallbackParameters parameters, ThreadQueueWorkItemPriority priority,
            ThreadPoolWorkItemGroup group)
        {
            // A fresh parameters object is made when none is given; a given one is changed in
            // place and its Description overwritten.
            parameters = parameters ?? new ThreadQueueWorkItemCallbackParameters();
            parameters.Description = description;
            return new ThreadPoolWorkItem(callback, parameters, priority, group);
        }

        private void work()
        {
            while (true)
            {
                ThreadPoolWorkItem item;
                lock (_lock)
                {
                    while (_queue.Count == 0)
                    {
                        Monitor.Wait(_lock);
                    }

                    // The head is always the oldest item of the highest priority.
                    item = _queue[0];
                    _queue.RemoveAt(0);
                    _running.Add(item);
                }

                try
                {
                    execute(item);
                }
                finally
                {
                    // Runs even if execute throws, so _running stays right and CancelAll waiters
                    // are woken.
                    lock (_lock)
                    {
                        _running.Remove(item);
                        // Counted for cancelled and failed items too.
                        _completedCount++;
                        Monitor.PulseAll(_lock);
                    }
                }
            }
        }

        private void execute(ThreadPoolWorkItem item)
        {
            Exception error = null;
            // Saved and restored, so an item run inline from inside another item's callback does
            // not replace the outer item for good.
            var outer = _currentItem;
            _currentItem = item;
            try
            {
                // A cancelled item skips its callback but still reaches finish, so its
                // post-execute step runs with IsCanceled set.
                if (!item.IsCanceled && !WantCancelAllForShutDown)
                {
                    item.Callback?.Invoke(item.Parameters);
                }
            }
            catch (OperationCanceledException)
            {
                // A cancellation thrown from the callback, e.g. by CheckWantCancel, marks the item
                // cancelled, not failed.
                item.IsCanceled = true;
            }
            catch (Exception x)
            {
                error = x;
                LogCentral.Current.LogError(string.Format("Exception during background processing of '{0}'.", item.Description), x);
            }
            finally
            {
                _currentItem = outer;
            }

            finish(item, error);
        }

        private void cancelQueued(ThreadPoolWorkItem item)
        {
            item.IsCanceled = true;
            finish(item, null);
        }

        private void finish(ThreadPoolWorkItem item, Exception error)
        {
            // During shutdown every finishing item counts as cancelled. The flag is copied to the
            // parameters so callbacks that hold them can see it.
            item.IsCanceled |= WantCancelAllForShutDown;
            item.Parameters.IsCanceled = item.IsCanceled;
            lock (_lock)
            {
                // Each line holds the local time to the millisecond, the description and a suffix;
                // failure wins over cancellation in the suffix.
                _log.Add(string.Format("{0:HH:mm:ss.fff} {1}{2}", DateTime.Now, item.Description,
                    error != null ? " (failed)" : item.IsCanceled ? " (canceled)" : string.Empty));
                if (_log.Count > MaxLogLines)
                {
                    _log.RemoveAt(0);
                }
            }

            // With a post-execute step, the error goes to that step; without one, the error is
            // passed to the host, if there is one.
            var postExecute = item.Parameters.PostExecute;
            if (postExecute != null)
            {
                var args = new ThreadQueuePostExecuteCallbackParameters(item.Description, item.Parameters.PostExecuteTag, error, item.IsCanceled);
                runOnStartingThread(() => postExecute(args));
            }
            else if (error != null && Host.CurrentInstance != null)
            {
                runOnStartingThread(() => Host.CurrentInstance.NotifyAboutException(error));
            }
        }

        private void runOnStartingThread(Action action)
        {
            // Exceptions from the step are logged and never rethrown, so they reach neither the
            // captured context nor the worker thread.
            void guarded(object state)
            {
                try
                {
                    action();
                }
                catch (Exception x)
                {
                    LogCentral.Current.LogError("Exception in the post-execute step of a background work item.", x);
                }
            }

            var context = _context;
            // Posted when a context was captured and the caller is not on it. Otherwise the action
            // runs at once on the current thread, which includes the case of no captured context.
            if (context != null && SynchronizationContext.Current != context)
            {
                context.Post(guarded, null);
            }
            else
            {
                guarded(null);
            }
        }
    }
}
