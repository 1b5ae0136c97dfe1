using System.IO;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common;
using ZetaLongPaths;

namespace Ralvenor.VoyagerLibrary.Logging
{
    /// <summary>
    /// What the logging configuration switched on, and the files it writes.
    /// </summary>
    public static class LogFileManager
    {
        /// <summary>The configuration writes informational lines too, which slows the program.</summary>
        public static bool IsLoggingActivated => LogCentral.Current.MinimumLevel <= LogType.Info;

        /// <summary>The configuration's "profiling" setting is on.</summary>
        public static bool IsProfilingActivated => ConvertHelper.ToBoolean(LogCentral.Current.GetConfigurationValue("profiling"));

        /// <summary>
        /// The files in the log file's folder: the log files and what profiling stored there.
        /// </summary>
        public static ZlpFileInfo[] GetLogAndProfilingFilesPaths()
        {
            var folder = Path.GetDirectoryName(LogCentral.Current.LogFilePath);
            return string.IsNullOrEmpty(folder) || !Directory.Exists(folder)
                ? new ZlpFileInfo[0]
                : Directory.GetFiles(folder).Select(f => new ZlpFileInfo(f)).ToArray();
        }
    }
}
