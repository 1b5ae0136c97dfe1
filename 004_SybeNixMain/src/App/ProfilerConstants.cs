namespace SybeNix.Main.App
{
    /// <summary>
    /// How often ProfilingManager tries to reach the profiler's API and to attach to it.
    /// </summary>
    internal static class ProfilerConstants
    {
        public const int ApiAttachLoops = 5;

        public const int ApiCheckTryCount = 10;
    }
}
