namespace SybeNix.Runtime.Code.BackupAndRestore.Backup
{
    using System;
    using System.Globalization;
    using System.IO;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using ZetaLongPaths;

    /// <summary>
    /// Makes a project's scheduled backups as its backup settings say, as ZIP files named
    /// "Backup - project - date.zip".
    /// </summary>
    public class ProjectBackupController
    {
        private const string ZipFilePrefix = "Backup - ";
        private const string DateFormat = "yyyy-MM-dd HH-mm-ss";
        private readonly Project _project;
        private readonly IBackupEnvironment _environment;

        public ProjectBackupController(Project project, IBackupEnvironment environment)
        {
            _project = project;
            _environment = environment;
        }

        public static string MakeZipFileName(string projectName, DateTime date)
        {
            return ZipFilePrefix + projectName + " - " + date.ToString(DateFormat, CultureInfo.InvariantCulture) + ".zip";
        }

        /// <summary>
        /// The project's name in a backup file's name; for a name of another form the name without
        /// its extension when fallbackToFileName is set, else null.
        /// </summary>
        public static string ExtractWebProjectNameFromZipFileName(string zipFileName, bool fallbackToFileName)
        {
            var name = Path.GetFileNameWithoutExtension(zipFileName) ?? string.Empty;
            var dateStart = name.Length - DateFormat.Length - 3;
            DateTime date;
            return name.StartsWith(ZipFilePrefix, StringComparison.OrdinalIgnoreCase) && dateStart > ZipFilePrefix.Length &&
                   name.Substring(dateStart, 3) == " - " &&
                   DateTime.TryParseExact(name.Substring(dateStart + 3), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                ? name.Substring(ZipFilePrefix.Length, dateStart - ZipFilePrefix.Length)
                : fallbackToFileName ? name : null;
        }

        /// <summary>
        /// Makes the backup when it is due or forced, deletes the project's older backups where
        /// the settings ask so, and remembers the time.
        /// </summary>
        public ZlpFileInfo CreateScheduledBackup(Cancelable cancel, bool force)
        {
            var settings = new ProjectBackupSettings(_project, _environment);
            if (!force && !settings.ShouldCreateScheduledBackupNow)
            {
                return null;
            }

            var folder = settings.GetDestinationFolderPath(true);
            var older = folder.CheckCreate().GetFiles(ZipFilePrefix + "*.zip");
            var result = new CoreBackupController(_project, _environment, new ZipFileBackupTargetWriter(_environment, _project, null))
                .CreateBackup(new CoreBackupInformation
                {
                    BackupDestinationFolderPath = folder,
                    IncludeAttachment = settings.ScheduledBackupIncludeAttachments,
                    IncludeProjectResources = settings.ScheduledBackupIncludeProjectResources,
                    Progress = cancel
                });

            if (settings.ScheduledBackupDeleteOldBackups)
            {
                foreach (var file in older)
                {
                    if (string.Equals(ExtractWebProjectNameFromZipFileName(file.Name, false), _project.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        file.Delete();
                    }
                }
            }

            settings.LastScheduledBackupDate = DateTime.Now;
            _project.Settings.Store();
            return result;
        }
    }
}
