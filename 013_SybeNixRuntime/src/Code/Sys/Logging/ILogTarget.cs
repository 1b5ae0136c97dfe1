namespace SybeNix.Runtime.Code.Sys.Logging
{
    /// <summary>
    /// A log target that also takes the level of each line.
    /// </summary>
    public interface ILogTarget : ILogTargetSimple
    {
        void Log(LogLevel level, string text);

        void LogWarning(LogLevel level, string text);

        void LogError(LogLevel level, string text);
    }
}
