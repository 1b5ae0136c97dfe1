using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using Ralvenor.VoyagerLibrary.Common.IO.Compression;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using ZetaLongPaths;
using SybeNix.RuntimeBase.Code.Collections;

namespace SybeNix.Main.Logging
{
    /// <summary>
    /// Collects the log files, that should be part of an error report.
    /// </summary>
    public sealed class TempLogFileCollector:IDisposable
    {
        private readonly ZlpDirectoryInfo _tempFolderPath;
        private readonly StringCollection _tempLogFilePaths;
        private readonly ZlpFileInfo[] _logFilePaths;

        /// <summary>
        /// creates a new instance 
        /// </summary>
        public TempLogFileCollector()
        {
            _logFilePaths = LogFileManager.GetLogAndProfilingFilesPaths();
            // A fresh folder per instance, named with a GUID, keeps concurrent collectors from
            // sharing or deleting each other's copies.
            _tempFolderPath = ZlpDirectoryInfo.GetTemp().CombineDirectory($"zp-temp-logfiles-{Guid.NewGuid():n}").CheckCreate();
            _tempLogFilePaths = new StringCollection();
        }

        /// <summary>
        /// Collects log files and returns a CompressHeterogeneousInfos instance.
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        public CompressHeterogeneousInfos Collect(Exception exception)
        {

            // Files listed twice under the same full path are copied only once.
            foreach (var tempFilePath  in _logFilePaths.DistinctBy(l => l.FullName))
            {
                var tempFile = _tempFolderPath.CombineFile(tempFilePath.Name);
                // Overwrite is on, so calling Collect again on this instance replaces the earlier
                // copies instead of throwing.
                tempFilePath.CopyTo(tempFile, true);
                _tempLogFilePaths.Add(tempFile.FullName);
            }

            // Event log and crash dump exports go into the same temp folder, so Dispose removes
            // them along with the copied logs.
            var windowsEventLog = EventViewerExporter.ExportToFolder(_tempFolderPath);
            _tempLogFilePaths.AddRange(windowsEventLog);
            var crashDumpFilePaths = CrashDumpExporter.ExportToFolder(_tempFolderPath);
            _tempLogFilePaths.AddRange(crashDumpFilePaths);


            var res = new CompressHeterogeneousInfos();
            res.AddFiles(_tempLogFilePaths.ToArray());
            // Trim drops the trailing newline that AppendLine leaves at the end of
            // additionalEnvironmentInfos.
            res.AddString((LoggingInformation.All + Environment.NewLine + additionalEnvironmentInfos).Trim(), @"system-environment.txt");
            // error-message.txt is added only when an exception is given; a null exception still
            // yields the files and environment text.
            if (exception != null)
                res.AddString(Logger.MakeTraceMessage(exception), @"error-message.txt");
            return res;
        }

        /// <summary>
        /// returns additional environement infos
        /// </summary>
        public string additionalEnvironmentInfos
        {
            get
            {
                var res = new System.Text.StringBuilder();
                // These two flags show whether the collected logs could hold any entries at all.
                res.AppendLine($"Logging active: {LogFileManager.IsLoggingActivated}");
                res.AppendLine($"Profiling active: {LogFileManager.IsProfilingActivated}");
                return res.ToString();
            }
        }

        /// <summary>
        /// whether my instance has already been cleaned up
        /// </summary>
        private bool _disposedValue;

        /// <summary>
        /// cleans up my instance
        /// </summary>
        private void Dispose()
        {
            // The finalizer and IDisposable.Dispose both come here, so the guard deletes the
            // folder only once.
            if (_disposedValue)
                return;
            _tempFolderPath.SafeDelete();
            _disposedValue = true;
        }

        /// <summary>
        /// finalizes my instance
        /// </summary>
        ~TempLogFileCollector() 
        {
            Dispose();
        }

        /// <summary>
        /// called when we dispose my instance
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
            // After an explicit dispose the folder is gone, so the finalizer is no longer needed.
            GC.SuppressFinalize(this); 
        }
    }
}
