// Stand-in for JetBrains.Profiler.Windows.Api.PerformanceProfiler: no profiler is here, so none is ever attached or active.
namespace JetBrains.Profiler.Windows.Api
{
    public static class PerformanceProfiler
    {
        public static bool CanAttach => false;
        public static bool CanDetach => false;
        /// <summary>
        /// False even when the process runs under the profiler, where the library reports true.
        /// </summary>
        public static bool IsActive => false;

        public static bool IsApiAvailable() => false;

        public static SnapshotStatus GetSnapshotStatus() => new SnapshotStatus();

        public static void Attach(AttachSettings settings) => throw new ProfilingApiException("No performance profiler is installed.");

        public static void Detach() => throw new ProfilingApiException("No performance profiler is attached.");

        public static void Begin() => throw new ProfilingApiException("No performance profiler is active.");

        public static void Start() => throw new ProfilingApiException("No performance profiler is active.");

        public static void Stop() => throw new ProfilingApiException("No performance profiler is active.");

        public static void EndSave() => throw new ProfilingApiException("No performance profiler is active.");
    }
}
