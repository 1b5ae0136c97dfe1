namespace SybeNix.Runtime.Code.Sys.Logging
{
    /// <summary>
    /// How important a logged line is; a log target shows the lines from its minimum level up.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Information,
        Warning,
        Error
    }
}
