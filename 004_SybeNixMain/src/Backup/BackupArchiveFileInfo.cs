/*
 * Wraps one backup archive file and turns its name, size and last write time into values for
 * display. Each property tests Exists when read and, for a missing file, returns a fallback (empty
 * string, 0 or DateTime.MinValue) instead of reading the file, so callers need not check first.
 */
namespace SybeNix.Main.Backup
    {
    using System;
    using Ralvenor.VoyagerLibrary.Tools;
    using Ralvenor.VoyagerLibrary.Common;
    using SybeNix.Runtime.Code.BackupAndRestore.Backup;
    using SybeNix.RuntimeBase.Code.Sys;
    using ZetaLongPaths;

    internal sealed class BackupArchiveFileInfo
        {
        private readonly ZlpFileInfo _file;

        public BackupArchiveFileInfo(ZlpFileInfo file)
            {
            _file = file;
            }

        public ZlpFileInfo File => _file;

        public string Name
            {
            get
                {
                if (!_file.Exists)
                    return string.Empty;
                // The name is parsed from the zip file name by the backup controller, not read
                // from the archive.
                return ProjectBackupController.ExtractWebProjectNameFromZipFileName(_file.Name, true);
                }
            }

        public long FileSize
            {
            get
                {
                if (!_file.Exists)
                    return 0;
                return _file.Length;
                }
            }

        public DateTime FileChangeDate
            {
            get
                {
                if (!_file.Exists)
                    return DateTime.MinValue;
                return _file.LastWriteTime;
                }
            }

        public string PrintableFileSize
            {
            get
                {
                if (!_file.Exists)
                    return string.Empty;
                // Formats FileSize, which runs the same existence check again.
                return StringHelper.FormatFileSize(this.FileSize);
                }
            }

        public string FormattedFileChangeDate
            {
            get
                {
                var date = this.FileChangeDate;
                // DateTime.MinValue is FileChangeDate's marker for a missing file, so a missing
                // file gives an empty string rather than an "ago" text.
                if (date > DateTime.MinValue)
                    return FormattingHelperLanguageAware.FormatAgo(date, true);
                return string.Empty;
                }
            }
        }
    }
