// Stand-in for JetBrains.Profiler.Windows.Api.SnapshotStatus: the profiler's attach state.
namespace JetBrains.Profiler.Windows.Api
{
    public sealed class SnapshotStatus
    {
        public bool IsAttached { get; internal set; }
    }
}
