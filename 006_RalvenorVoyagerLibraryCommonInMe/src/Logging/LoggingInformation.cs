/*
 * Builds a multi-line plain-text report with one "Label: value" line per item. The items come from
 * the clock, the entry assembly, Environment, the current cultures and LogCentral's log file path.
 * The report is rebuilt on every read of All.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Ralvenor.VoyagerLibrary.Logging
{
    /// <summary>
    /// Describes the environment the program runs in, for error reports.
    /// </summary>
    public static class LoggingInformation
    {
        public static string All
        {
            get
            {
                var entry = Assembly.GetEntryAssembly();
                var sb = new StringBuilder();
                // The round-trip "o" format with the invariant culture gives the same layout on
                // every machine, including the local offset.
                sb.AppendLine("Date: " + DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
                // GetEntryAssembly can return null, for example when the process was started from
                // unmanaged code; the line then shows "-".
                sb.AppendLine("Program: " + (entry == null ? "-" : entry.GetName().Name + " " + entry.GetName().Version));
                sb.AppendLine("Operating system: " + Environment.OSVersion);
                sb.AppendLine("64 bit process: " + Environment.Is64BitProcess);
                sb.AppendLine("CLR version: " + Environment.Version);
                sb.AppendLine("Machine name: " + Environment.MachineName);
                sb.AppendLine("User name: " + Environment.UserName);
                sb.AppendLine("Culture: " + CultureInfo.CurrentCulture.Name + " / UI " + CultureInfo.CurrentUICulture.Name);
                // WorkingSet is in bytes.
                sb.AppendLine("Working set: " + Environment.WorkingSet);
                sb.AppendLine("Current directory: " + Environment.CurrentDirectory);
                // Read at each call, so the report shows the log path that is current at that
                // moment.
                sb.AppendLine("Log file: " + LogCentral.Current.LogFilePath);
                return sb.ToString();
            }
        }
    }
}
