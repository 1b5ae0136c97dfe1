namespace SybeNix.Runtime.Code.Sys.Logging
{
    /// <summary>
    /// Something that shows log lines to the user (e.g. the progress log of a wizard).
    /// </summary>
    public interface ILogTargetSimple
    {
        void Log(string text);

        void LogWarning(string text);

        void LogError(string text);
    }
}
