/*
 * Exports the Application and System event log channels of the local machine into .evtx files in a
 * target folder. It uses the Windows Event Log API function EvtExportLog. The export is a lazy
 * iterator, so nothing is written until the caller enumerates it. A path is yielded only for a
 * channel whose export succeeded. A failed channel is logged with its Win32 error code and
 * skipped, so the caller can get zero, one or two paths.
 */
namespace SybeNix.Main.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Logging;
    using System.Runtime.InteropServices;
    using ZetaLongPaths;

    /// <summary>
    /// Event-Log-Exporter.
    /// </summary>
    public static class EventViewerExporter
    {

        /// <summary>
        /// SetLastError is set so that Marshal.GetLastWin32Error in the failure branches reads the
        /// error of this call.
        /// </summary>
        [DllImport("wevtapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool EvtExportLog
        (
            // http://msdn.microsoft.com/en-us/library/windows/desktop/aa385730%28v=vs.85%29.aspx
            [In, Optional] IntPtr sessionHandle,

            // http://msdn.microsoft.com/en-us/library/windows/desktop/dd996657%28v=vs.85%29.aspx
            [In, Optional, MarshalAs(UnmanagedType.LPWStr)] string path,

            // http://msdn.microsoft.com/en-us/library/windows/desktop/dd996657%28v=vs.85%29.aspx
            [In, Optional, MarshalAs(UnmanagedType.LPWStr)] string query,

            [In, MarshalAs(UnmanagedType.LPWStr)] string targetPath,

            [In, MarshalAs(UnmanagedType.I4)] EvtExportLogFlags flags
        );

        /// <summary>
        /// Only ChannelPath is passed below, so the path argument is read as a channel name rather
        /// than as a log file.
        /// </summary>
        [Flags]
        private enum EvtExportLogFlags
        {
            ChannelPath = 0x1,
            LogFilePath = 0x2,
            TolerateQueryErrors = 0x1000  // from Winnt.h
        }

        /// <summary>
        /// Exportiert alle Channel ("Source") von System und Anwendung in Temp-Ordner
        /// </summary>
        /// <param name="tempFolderPath">Zielverzeichnis</param>
        /// <returns>Exportierte Dateipfade.</returns>
        public static IEnumerable<string> ExportToFolder(ZlpDirectoryInfo tempFolderPath)
        {

            // The folder must exist before EvtExportLog writes into it.
            tempFolderPath.CheckCreate();

            var file1 = tempFolderPath.CombineFile("eventlog-application.evtx");
            // An IntPtr.Zero session targets the local computer, and the query "*" selects every
            // event in the channel.
            if (EvtExportLog(IntPtr.Zero, "Application", "*", file1.FullName, EvtExportLogFlags.ChannelPath))
            {
                yield return file1.FullName;
            }
            else
            {
                // A failure is only logged at Info level and not thrown, so the System channel is
                // still attempted.
                LogCentral.Current.Info("Ignoriere Win32-LE '{0}' beim Log-Export.", Marshal.GetLastWin32Error());
            }

            var file2 = tempFolderPath.CombineFile("eventlog-system.evtx");
            if (EvtExportLog(IntPtr.Zero, "System", "*", file2.FullName, EvtExportLogFlags.ChannelPath))
            {
                yield return file2.FullName;
            }
            else
            {
                LogCentral.Current.Info("Ignoriere Win32-LE '{0}' beim Log-Export.", Marshal.GetLastWin32Error());
            }

        }
    }
}
