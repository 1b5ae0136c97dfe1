// Stand-in for JetBrains.Profiler.Windows.Api.AttachSettings: what an attach is asked for.
namespace JetBrains.Profiler.Windows.Api
{
    public sealed class AttachSettings
    {
        public bool ReceiveData { get; set; }
        public string RedistDir { get; set; }
    }
}
