/*
 * Log levels, numbered by default from Debug (0) up to Fatal (4).
 */
namespace Ralvenor.VoyagerLibrary.Logging
{
    public enum LogType
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
