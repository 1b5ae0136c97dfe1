/*
 * Self-attaches the profiler and starts profiling when the log configuration turns profiling on,
 * and stops, saves and detaches it on request. Start resolves the profiling module directory on
 * the caller's thread, then queues a thread-pool work item. That work item repeatedly checks API
 * readiness, attaches if needed and then begins profiling once. Stop ends and saves profiling
 * before it tries to detach. The static IsApiReady flag and the _refCount counter are shared by
 * all calls; _refCount counts begin/end cycles for the log messages.
 */
using System;
using System.Windows.Forms;
using JetBrains.Profiler.Windows.Api;
using Ralvenor.VoyagerLibrary.Logging;
using ZetaLongPaths;
using SybeNix.Main.DynamicModules;
using SybeNix.Main.Logging;
using SybeNix.Runtime.Code.ThreadPooling;
namespace SybeNix.Main.App
{
    public static class ProfilingManager
    {
        /// <summary>
        /// Goes up in beginProfiling and down in endProfiling, each only while the profiler reports
        /// IsActive. In the shown code it is read only for log output.
        /// </summary>
        private static int _refCount;
        /// <summary>
        /// Once set true it is never reset in the shown code, so later Start calls skip the
        /// readiness polling.
        /// </summary>
        public static bool IsApiReady { get; private set; }
        public static void Start(ThreadPoolManager tpm)
        {
            if (LogFileManager.IsProfilingActivated)
            {
                LogCentral.Current.Info(string.Format("Profiling is active. Trying to self-attach now in thread pool. start/stop reference count is '{0}'."
                    , _refCount));
                // The module is resolved before queuing; its directory is then passed to Attach as
                // RedistDir.
                string redistDir = checkDownloadProfilingModule();
                tpm.QueueWorkItem(
                    "Start profiling", ZetaAsync.AsynchronousMode.AllowParallelMultiExecution, (workItem) =>
                    {
                        LogCentral.Current.Info("About to get full CLR version");
                        var sb = new System.Text.StringBuilder();
                        sb.AppendLine(string.Format("Current CLR: (Environment.Version) '{0}'. .NET version: (Environment.Version) '{1}'. OS version: (Environment.OSVersion) '{2}'"
                            , Environment.Version, System.Environment.Version, Environment.OSVersion));
                        sb.AppendLine(string.Format("Is64BitOperatingSystem: '{0}'. Is64BitProcess: '{1}'. Is64BitProcess: '{2}'"
                            , Environment.Is64BitOperatingSystem, Environment.Is64BitProcess, IntPtr.Size == 8));
                        sb.AppendLine(string.Format("CurrentDirectory: '{0}'. CmdLine: '{1}'. Redist dir: '{2}'."
                            , Environment.CurrentDirectory, Environment.CommandLine, redistDir));
                        LogCentral.Current.Info(sb.ToString());
                        LogCentral.Current.Info(string.Format("Now looping {0} times: Checking API-readiness, attaching profiler, and, start profiling if something has changed. First check ref count is '{1}'."
                            , ProfilerConstants.ApiAttachLoops, _refCount));
                        // Each pass resets tryCount, so readiness is polled up to ApiCheckTryCount
                        // times per pass until it succeeds. Setting loop to ApiAttachLoops after
                        // attaching, or after finding the profiler already attached, ends the
                        // outer loop early. No delay is placed between passes.
                        for (int loop = 0; loop < ProfilerConstants.ApiAttachLoops; loop++)
                        {
                            // First check API availability
                            int tryCount = 0;
                            LogCentral.Current.Info(string.Format("Check if API service is ready. TryCount: '{0}'. Maximum try count: '{1}'."
                                , tryCount, ProfilerConstants.ApiCheckTryCount));
                            while (!IsApiReady && tryCount < ProfilerConstants.ApiCheckTryCount)
                            {
                                LogCentral.Current.Info(string.Format("Trying if API service is ready. Try count: '{0}'.", tryCount));
                                try
                                {
                                    // Readiness is judged only by whether this call throws; its
                                    // return value does not decide IsApiReady.
                                    PerformanceProfiler.IsApiAvailable();
                                    IsApiReady = true;
                                    LogCentral.Current.Info(string.Format("Successfully checked whether API service is ready. IsApiAvailable: '{0}'. IsApiReady: '{1}'. Try count: '{2}'.", PerformanceProfiler.IsApiAvailable(), IsApiReady, tryCount));
                                    // This ends the inner loop. The tryCount++ below still runs,
                                    // so the count logged afterwards is one more than
                                    // ApiCheckTryCount.
                                    tryCount = ProfilerConstants.ApiCheckTryCount;
                                }
                                catch (Exception ex)
                                {
                                    LogCentral.Current.Error(ex, string.Format("Error on checking whether API service is ready. IsApiReady: '{0}'. Try count: '{1}'.", IsApiReady, tryCount));
                                }
                                tryCount++;
                            }
                            LogCentral.Current.Info(string.Format("Finished checking whether API service is ready. IsApiReady: '{0}'. Try count: '{1}'.", IsApiReady, tryCount));
                            // If the API is still not ready, this pass does nothing more and the
                            // next pass polls again.
                            if (IsApiReady)
                            {
                                // Now try to attach
                                bool needProfilingControl = false;
                                try
                                {
                                    // needProfilingControl stays false when CanAttach is false or
                                    // an exception occurs, and then the outer loop goes on to
                                    // another pass.
                                    if (!PerformanceProfiler.GetSnapshotStatus().IsAttached)
                                    {
                                        if (PerformanceProfiler.CanAttach)
                                        {
                                            LogCentral.Current.Info(string.Format("Trying to attach performance profiler. start/stop reference count is '{0}'.", _refCount));
                                            PerformanceProfiler.Attach(
                                                new AttachSettings
                                                {
                                                    ReceiveData = true,
                                                    RedistDir = redistDir
                                                }
                                               );
                                            LogCentral.Current.Info(string.Format("Performance profiler successfully attached. start/stop reference count is '{0}'.", _refCount));
                                            needProfilingControl = true;
                                            loop = ProfilerConstants.ApiAttachLoops;
                                        }
                                        else
                                        {
                                            LogCentral.Current.Info(string.Format("Performance profiler cannot attach currently. Not attaching. start/stop reference count is '{0}'.", _refCount));
                                        }
                                    }
                                    else
                                    {
                                        LogCentral.Current.Info(string.Format("Performance profiler is already attached. Not attaching. start/stop reference count is '{0}'.", _refCount));
                                        needProfilingControl = true;
                                        loop = ProfilerConstants.ApiAttachLoops;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogCentral.Current.Error(ex, string.Format("Error on checking whether performance profiler is attached and attaching to performance profiler. start/stop reference count is '{0}'", _refCount));
                                    needProfilingControl = false;
                                }
                                // Because loop was pushed to its end whenever this flag is set,
                                // beginProfiling runs at most once per Start. It is called outside
                                // the try, so an exception from it leaves the work item.
                                if (needProfilingControl)
                                {
                                    beginProfiling();
                                }
                            }
                        }
                    });
            }
            else
            {
                LogCentral.Current.Info(string.Format("Profiling is NOT active. Not starting anything. start/stop reference count is '{0}'."
                    , _refCount));
            }
        }
        /// <summary>
        /// Returns true only when the profiler was detached. endProfiling runs before the CanDetach
        /// test, so profiling is stopped and saved even when detaching is not possible.
        /// </summary>
        public static bool Stop()
        {
            if (LogFileManager.IsProfilingActivated)
            {
                LogCentral.Current.Info(string.Format("Profiling is active. Trying to stop now. start/stop reference count is '{0}'."
                    , _refCount));
                endProfiling();
                if (PerformanceProfiler.CanDetach)
                {
                    LogCentral.Current.Info(string.Format("About to detach performance profiler. start/stop reference count is '{0}'."
                        , _refCount));
                    PerformanceProfiler.Detach();
                    LogCentral.Current.Info(string.Format("Performance profiler successfully detached. start/stop reference count is '{0}'."
                        , _refCount));
                    return true;
                }
                else
                {
                    LogCentral.Current.Info(string.Format("Performance profiler cannot detach currently. Not detaching. start/stop reference count is '{0}'."
                        , _refCount));
                }
            }
            else
            {
                LogCentral.Current.Info(string.Format("Profiling is NOT active. Not stopping anything. start/stop reference count is '{0}'."
                    , _refCount));
            }
            return false;
        }
        /// <summary>
        /// Calls Begin and then Start, and increments _refCount only after both return. An
        /// exception from either skips the increment and reaches the caller.
        /// </summary>
        private static void beginProfiling()
        {
            LogCentral.Current.Info(string.Format("About to begin profiling. start/stop reference count is '{0}'."
                , _refCount));
            if (PerformanceProfiler.IsActive)
            {
                LogCentral.Current.Info(string.Format("Performance profiler is active, beginning now. start/stop reference count is '{0}'."
                   , _refCount));
                PerformanceProfiler.Begin();
                LogCentral.Current.Info(string.Format("Performance profiler successfully begun. start/stop reference count is '{0}'."
                    , _refCount));
                LogCentral.Current.Info(string.Format("Performance profiler is active, starting now now. start/stop reference count is '{0}'."
                   , _refCount));
                PerformanceProfiler.Start();
                LogCentral.Current.Info(string.Format("Performance profiler successfully started. start/stop reference count is '{0}'."
                    , _refCount));
                _refCount++;
                LogCentral.Current.Info(string.Format("Performance profiler ref count was incremented from '{0}' to now '{1}'."
                    , (_refCount - 1), _refCount));
            }
            else
            {
                LogCentral.Current.Info(string.Format("Performance profiler is not active. start/stop reference count is '{0}'."
                  , _refCount));
            }
            LogCentral.Current.Info(string.Format("Finished beginning profiling. start/stop reference count is '{0}'."
                , _refCount));
        }
        /// <summary>
        /// Stop and EndSave are wrapped separately, so a failed Stop still attempts EndSave. Only
        /// ProfilingApiException is caught; other exception types propagate.
        /// </summary>
        private static void endProfiling()
        {
            LogCentral.Current.Info(string.Format("About to end profiling. start/stop reference count is '{0}'."
               , _refCount));
            if (PerformanceProfiler.IsActive)
            {
                LogCentral.Current.Info(string.Format("Performance profiler is active, stopping now. start/stop reference count is '{0}'."
                   , _refCount));
                try
                {
                    PerformanceProfiler.Stop();
                    LogCentral.Current.Info(string.Format("Performance profiler successfully stopped. start/stop reference count is '{0}'."
                       , _refCount));
                }
                catch (ProfilingApiException ex)
                {
                    LogCentral.Current.Error(ex, $"Error stopping performance profiler. start/stop reference count is '{_refCount}'.");
                }
                LogCentral.Current.Info(string.Format("Performance profiler is active, end-saving now. start/stop reference count is '{0}'."
                   , _refCount));
                try
                {
                    PerformanceProfiler.EndSave();
                    LogCentral.Current.Info(string.Format("Performance profiler successfully end-saved. start/stop reference count is '{0}'."
                       , _refCount));
                }
                catch (ProfilingApiException ex)
                {
                    LogCentral.Current.Error(ex, $"Error end-saving performance profiler. start/stop reference count is '{_refCount}'.");
                }
                // The decrement runs even when Stop or EndSave failed with a
                // ProfilingApiException, so the count falls by one for each active end.
                _refCount--;
                LogCentral.Current.Info(string.Format("Performance profiler ref count was decremented from '{0}' to now '{1}'."
                    , (_refCount + 1), _refCount));
            }
            else
            {
                LogCentral.Current.Info(string.Format("Performance profiler is not active. start/stop reference count is '{0}'."
                  , _refCount));
            }
            LogCentral.Current.Info(string.Format("Finished ending profiling. start/stop reference count is '{0}'."
                , _refCount));
        }
        /// <summary>
        /// Returns the folder that contains the module file from CheckAndDownloadModule, not the
        /// file path itself.
        /// </summary>
        private static string checkDownloadProfilingModule()
        {
            var dy = new ZlpFileInfo(DynamicModulesHelper.CheckAndDownloadModule("profiling"));
            LogCentral.Current.Info(string.Format("Performance profiler using module at '{0}'. start/stop reference count is '{1}'."
                , dy.FullName, _refCount));
            return dy.Directory.FullName;
        }
    }
}
