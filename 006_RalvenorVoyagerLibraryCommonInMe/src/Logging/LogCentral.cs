/*
 * Every write formats one line and sends it to Trace. Then, under one lock, it reads the
 * configuration if needed and appends the line to the log file when the level is high enough. The
 * configuration is read on first use and again only after Reconfigure. Its path comes from the
 * first FindConfigurationFilePath handler that returns one, else from the application domain's
 * configuration file, and its appSettings entries stay available through GetConfigurationValue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace Ralvenor.VoyagerLibrary.Logging
{
    /// <summary>
    /// Writes the program's log lines into one log file under the user's application-data folder.
    /// Warnings and errors are always written; the logging configuration file (found through
    /// <see cref="FindConfigurationFilePath"/>, else the program's own configuration file) can
    /// lower the level (appSettings key "logLevel") and move the file ("logFilePath").
    /// </summary>
    public sealed class LogCentral
    {
        /// <summary>
        /// Held while reading the configuration and while appending, so lines written by different
        /// threads of this process do not interleave.
        /// </summary>
        private readonly object _lock = new object();
        private string _logFilePath;
        private LogType _minimumLevel = LogType.Warning;
        private Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set before the file is read, so a configuration that fails to load is not tried again
        /// until Reconfigure.
        /// </summary>
        private bool _configured;

        public static LogCentral Current { get; } = new LogCentral();

        public static event LogCentralFindConfigurationFilePathEventHandler FindConfigurationFilePath;

        /// <summary>
        /// Replaces each %NAME% by the environment variable NAME or, where none is set, by the
        /// special folder of that name, and each ${SpecialFolder.NAME} by that special folder, with
        /// ${SpecialFolder.ExecutingAssembly} the program's folder: "%ApplicationData%\Logs" gives
        /// "/home/u/.config/Logs". Unknown names stay as they are.
        /// </summary>
        public static string ExpandFilePathMacros(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return filePath;

            // Special-folder macros are replaced first, then %NAME%: %TEMP% uses the TEMP
            // variable, and %Personal% with no such variable gives the Personal special folder.
            filePath = Regex.Replace(filePath, @"\$\{SpecialFolder\.([^}]+)\}", m => specialFolder(m.Groups[1].Value) ?? m.Value);
            return Regex.Replace(filePath, "%([^%]+)%", m =>
            {
                var value = Environment.GetEnvironmentVariable(m.Groups[1].Value);
                return !string.IsNullOrEmpty(value) ? value : specialFolder(m.Groups[1].Value) ?? m.Value;
            });
        }

        private static string specialFolder(string name)
        {
            if (string.Equals(name, "ExecutingAssembly", StringComparison.OrdinalIgnoreCase))
                return Path.GetDirectoryName((Assembly.GetEntryAssembly() ?? typeof(LogCentral).Assembly).Location);
            // Names match Environment.SpecialFolder ignoring case; an unknown name gives null, and
            // the caller then keeps the macro text.
            return Enum.TryParse(name, true, out Environment.SpecialFolder folder) ? Environment.GetFolderPath(folder) : null;
        }

        /// <summary>
        /// The lowest level written to the log file.
        /// </summary>
        public LogType MinimumLevel
        {
            get
            {
                configure();
                return _minimumLevel;
            }
        }

        /// <summary>
        /// A value of the logging configuration's appSettings, or null.
        /// </summary>
        public string GetConfigurationValue(string key)
        {
            configure();
            lock (_lock) return _settings.TryGetValue(key, out var value) ? value : null;
        }

        public string LogFilePath
        {
            get
            {
                configure();
                return _logFilePath;
            }
        }

        /// <summary>
        /// Reads the configuration again on the next line written, e.g. after the handlers of
        /// <see cref="FindConfigurationFilePath"/> changed.
        /// </summary>
        public void Reconfigure()
        {
            lock (_lock) _configured = false;
        }

        public void LogTyped(LogType type, string message)
        {
            write(type, message, null);
        }

        public void Debug(string message, params object[] args) => write(LogType.Debug, format(message, args), null);
        public void Info(string message, params object[] args) => write(LogType.Info, format(message, args), null);
        public void Info(Exception x, string message, params object[] args) => write(LogType.Info, format(message, args), x);
        public void Warn(string message, params object[] args) => write(LogType.Warning, format(message, args), null);
        public void Warn(Exception x, string message, params object[] args) => write(LogType.Warning, format(message, args), x);
        public void Error(string message, params object[] args) => write(LogType.Error, format(message, args), null);
        public void Error(Exception x, string message, params object[] args) => write(LogType.Error, format(message, args), x);

        public void LogInfo(string message, Exception x = null) => write(LogType.Info, message, x);
        public void LogWarn(string message, Exception x = null) => write(LogType.Warning, message, x);
        public void LogError(string message, Exception x = null) => write(LogType.Error, message, x);
        public void LogError(Exception x) => write(LogType.Error, x?.Message, x);

        /// <summary>
        /// Without arguments the message is used as is, so braces in plain text do not break
        /// string.Format.
        /// </summary>
        private static string format(string message, object[] args) =>
            args == null || args.Length == 0 ? message : string.Format(CultureInfo.InvariantCulture, message, args);

        private void write(LogType type, string message, Exception x)
        {
            // Example for Info from thread 12: the timestamp, then "[INFO   ] [12] Started". The
            // level name is padded to seven characters, the length of WARNING.
            var line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} [{1,-7}] [{2}] {3}",
                DateTime.Now, type.ToString().ToUpperInvariant(), Thread.CurrentThread.ManagedThreadId, message);
            if (x != null) line += Environment.NewLine + Logger.MakeTraceMessage(x);

            // Sent to Trace before the level check, so trace listeners see every level.
            Trace.WriteLine(line);

            lock (_lock)
            {
                // configure takes the same lock again; the lock is re-entrant, so this nesting is
                // allowed.
                configure();
                // Compares the enum values, so this relies on LogType being ordered from least to
                // most severe.
                if (type < _minimumLevel || string.IsNullOrEmpty(_logFilePath)) return;
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_logFilePath));
                    // The file is opened and closed for each line, in append mode and shared for
                    // reading and writing, so other processes can read or write it meanwhile.
                    using (var stream = new FileStream(_logFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                    {
                        writer.WriteLine(line);
                    }
                }
                catch (IOException e)
                {
                    Trace.WriteLine("Cannot write log file: " + e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    Trace.WriteLine("Cannot write log file: " + e.Message);
                }
            }
        }

        private void configure()
        {
            lock (_lock)
            {
                if (_configured) return;
                _configured = true;

                // Defaults are set first, so a missing or unreadable configuration still leaves a
                // usable path and level.
                _logFilePath = defaultLogFilePath();
                _minimumLevel = LogType.Warning;
                _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                var configFilePath = findConfigurationFilePath();
                if (string.IsNullOrEmpty(configFilePath) || !File.Exists(configFilePath)) return;
                try
                {
                    // Reads the add elements with key and value under the root's appSettings
                    // element, as in a .NET configuration file.
                    var settings = XDocument.Load(configFilePath).Root?.Element("appSettings");
                    if (settings == null) return;
                    foreach (var add in settings.Elements("add"))
                    {
                        var key = (string)add.Attribute("key");
                        var value = (string)add.Attribute("value");
                        if (key != null) _settings[key] = value;
                        if (string.Equals(key, "logFilePath", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(value))
                            _logFilePath = Path.GetFullPath(ExpandFilePathMacros(value));
                        else if (string.Equals(key, "logLevel", StringComparison.OrdinalIgnoreCase) &&
                                 Enum.TryParse(value, true, out LogType level))
                            _minimumLevel = level;
                    }
                }
                catch (Exception e) when (e is IOException || e is System.Xml.XmlException)
                {
                    // XDocument.Load parses the whole file before any setting is applied, so a
                    // malformed file leaves all defaults in place.
                    Trace.WriteLine("Cannot read logging configuration: " + e.Message);
                }
            }
        }

        private static string findConfigurationFilePath()
        {
            // Copied to a local, so a handler unsubscribing meanwhile cannot null the event
            // between the check and the call.
            var handlers = FindConfigurationFilePath;
            if (handlers != null)
            {
                // Each handler is called on its own, because invoking the multicast delegate would
                // return only the last result; the first non-empty path wins, in subscription
                // order.
                foreach (LogCentralFindConfigurationFilePathEventHandler handler in handlers.GetInvocationList())
                {
                    var path = handler(Current)?.LogFileConfigurationPath;
                    if (!string.IsNullOrEmpty(path)) return path;
                }
            }
            return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        }

        private static string defaultLogFilePath()
        {
            var name = (Assembly.GetEntryAssembly() ?? typeof(LogCentral).Assembly).GetName().Name;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name, "Logs", name + ".log");
        }
    }
}
