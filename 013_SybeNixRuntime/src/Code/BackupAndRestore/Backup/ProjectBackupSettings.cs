/*
 * Reads and writes a project's scheduled-backup choices as project settings, under keys made of
 * "Backup." and the property name, each with its own default when unset. From these it decides
 * whether a scheduled backup is due and which folder it goes to. The setters only call SetValue;
 * nothing here stores the project's settings.
 */
namespace SybeNix.Runtime.Code.BackupAndRestore.Backup
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using ZetaLongPaths;

    /// <summary>
    /// A project's scheduled backup: whether and how often it is made, what it holds and where
    /// it goes; kept among the project's settings.
    /// </summary>
    public class ProjectBackupSettings
    {
        private const string Prefix = "Backup.";
        private readonly Project _project;
        private readonly IBackupEnvironment _environment;

        public ProjectBackupSettings(Project project, IBackupEnvironment environment)
        {
            _project = project;
            _environment = environment;
        }

        public bool WantScheduledBackup
        {
            get { return _project.Settings.GetValue(Prefix + nameof(WantScheduledBackup), false); }
            set { _project.Settings.SetValue(Prefix + nameof(WantScheduledBackup), value); }
        }

        public int ScheduledBackupFrequencyDays
        {
            get { return _project.Settings.GetValue(Prefix + nameof(ScheduledBackupFrequencyDays), 7); }
            set { _project.Settings.SetValue(Prefix + nameof(ScheduledBackupFrequencyDays), value); }
        }

        /// <summary>
        /// Whether a new scheduled backup deletes the older backups of the project.
        /// </summary>
        public bool ScheduledBackupDeleteOldBackups
        {
            // Defaults to false, so older backups are kept unless asked otherwise.
            get { return _project.Settings.GetValue(Prefix + nameof(ScheduledBackupDeleteOldBackups), false); }
            set { _project.Settings.SetValue(Prefix + nameof(ScheduledBackupDeleteOldBackups), value); }
        }

        public bool ScheduledBackupIncludeAttachments
        {
            // Attachments and, below, the project's other folders default to true, so an unset
            // project backs up everything.
            get { return _project.Settings.GetValue(Prefix + nameof(ScheduledBackupIncludeAttachments), true); }
            set { _project.Settings.SetValue(Prefix + nameof(ScheduledBackupIncludeAttachments), value); }
        }

        public bool ScheduledBackupIncludeProjectResources
        {
            get { return _project.Settings.GetValue(Prefix + nameof(ScheduledBackupIncludeProjectResources), true); }
            set { _project.Settings.SetValue(Prefix + nameof(ScheduledBackupIncludeProjectResources), value); }
        }

        public DateTime LastScheduledBackupDate
        {
            // MinValue when no scheduled backup was made yet, which makes the first one due at
            // once.
            get { return _project.Settings.GetValue(Prefix + nameof(LastScheduledBackupDate), DateTime.MinValue); }
            set { _project.Settings.SetValue(Prefix + nameof(LastScheduledBackupDate), value); }
        }

        /// <summary>
        /// A backup is due when it is wanted and the last one plus the frequency in days is not
        /// later than the local now. A negative frequency counts as 0, so 0 or less means due at
        /// every check. Example: a last backup on day D at 10:00 with 7 days is due from day D+7 at
        /// 10:00.
        /// </summary>
        public bool ShouldCreateScheduledBackupNow =>
            WantScheduledBackup && LastScheduledBackupDate.AddDays(Math.Max(ScheduledBackupFrequencyDays, 0)) <= DateTime.Now;

        /// <summary>
        /// The folder backups go to: the one set, else (with useDefault) the program's backup
        /// folder, else null.
        /// </summary>
        public ZlpDirectoryInfo GetDestinationFolderPath(bool useDefault)
        {
            // Null or empty counts as unset. With useDefault the program's backup folder from the
            // folder storage manager is returned; otherwise null is returned.
            var path = _project.Settings.GetValue<string>(Prefix + "DestinationFolderPath", null);
            return !string.IsNullOrEmpty(path)
                ? new ZlpDirectoryInfo(path)
                : useDefault ? _environment.FolderStorageManager.BackupFolder : null;
        }

        public void SetDestinationFolderPath(ZlpDirectoryInfo folder)
        {
            // A null folder stores null, which the getter reads back as unset, so backups fall
            // back to the default folder.
            _project.Settings.SetValue(Prefix + "DestinationFolderPath", folder?.FullName);
        }
    }
}
