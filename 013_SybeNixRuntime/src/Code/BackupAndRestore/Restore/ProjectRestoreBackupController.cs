/*
 * Restores a backup ZIP into a fresh project folder. The folder name is either the one given or
 * one taken from the ZIP file's name. A number is added while a folder of that name exists. Every
 * entry is then extracted below that folder, and cancellation is checked before each one. Entries
 * that would land outside the folder, and directory entries, are skipped. The result carries the
 * folder path and any warnings.
 */
namespace SybeNix.Runtime.Code.BackupAndRestore.Restore
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.BackupAndRestore.Backup;
    using SybeNix.Runtime.Code.ThreadPooling;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Unpacks a backup ZIP file into a new project folder below the program's projects folder.
    /// </summary>
    public class ProjectRestoreBackupController
    {
        private readonly IRestoreEnvironment _restoreEnvironment;
        private readonly Cancelable _cancel;

        public ProjectRestoreBackupController(IBackupEnvironment backupEnvironment, IRestoreEnvironment restoreEnvironment, Cancelable cancel)
        {
            _restoreEnvironment = restoreEnvironment;
            _cancel = cancel;
        }

        /// <summary>
        /// A project folder of that name that exists already is left as it is; the backup goes to
        /// a new name, which the result's warnings tell.
        /// </summary>
        public RestoreBackupResult RestoreBackup(RestoreBackupInformation information)
        {
            var result = new RestoreBackupResult();
            // A blank or whitespace-only new name falls back to the name derived from the ZIP
            // file's name.
            var name = string.IsNullOrWhiteSpace(information.NewWebName)
                ? ProjectBackupController.ExtractWebProjectNameFromZipFileName(information.BackupZipFilePath.Name, true)
                : information.NewWebName.Trim();
            var folder = _restoreEnvironment.ProjectsFolder.CombineDirectory(name);
            // Counting starts at 2: if Foo and Foo (2) both exist, the folder becomes Foo (3).
            for (var number = 2; folder.Exists; number++)
            {
                folder = _restoreEnvironment.ProjectsFolder.CombineDirectory(name + " (" + number.ToString(CultureInfo.InvariantCulture) + ")");
            }

            // The name differs only when the loop ran, so the warning is added exactly when the
            // wanted folder already existed.
            if (folder.Name != name)
            {
                result.Warnings.Add(string.Format(CultureInfo.CurrentCulture, Resources.ProjectRestoreBackupController_FolderExists, name, folder.Name));
            }

            // The trailing separator keeps the prefix check below from accepting a sibling folder
            // such as Foo2 as lying inside Foo.
            var root = folder.CheckCreate().FullName + Path.DirectorySeparatorChar;
            using (var archive = ZipFile.OpenRead(information.BackupZipFilePath.FullName))
            {
                foreach (var entry in archive.Entries)
                {
                    // Both the controller's cancel object and the caller's progress object are
                    // checked, and each gets the entry name.
                    CancelHelper.CheckThrowCancel(_cancel, entry.FullName);
                    CancelHelper.CheckThrowCancel(information.Progress, entry.FullName);
                    // GetFullPath resolves .. parts, so an entry such as ../x.txt ends up outside
                    // root and fails the prefix check.
                    var target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    // An empty Name marks a directory entry, whose full name ends in a slash;
                    // folders are created only as files need them.
                    if (!target.StartsWith(root, StringComparison.Ordinal) || string.IsNullOrEmpty(entry.Name))
                    {
                        continue;
                    }

                    // ExtractToFile does not overwrite, so a second entry with the same path
                    // throws.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target);
                }
            }

            result.DestinationFolderPath = folder.FullName;
            return result;
        }
    }
}
