/*
 * Copies a project's folder into a backup target through its writer. The caller's close action
 * runs first, then every file under the folder is listed. Files inside the backup destination are
 * skipped, and each remaining wanted file is added under its path relative to the project folder.
 * Files at the top of the folder are always added; files in subfolders follow the attachment and
 * resource flags.
 */
namespace SybeNix.Runtime.Code.BackupAndRestore.Backup
{
    using System;
    using System.IO;
    using System.Linq;
    using SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.ThreadPooling;
    using ZetaLongPaths;

    /// <summary>
    /// Writes the files of a project's folder to a backup target: the files in the folder itself
    /// (its database) always, its attachments and other folders as asked.
    /// </summary>
    public class CoreBackupController
    {
        private readonly Project _project;
        private readonly IBackupTargetWriter _target;

        public CoreBackupController(Project project, IBackupEnvironment environment, IBackupTargetWriter target)
        {
            _project = project;
            _target = target;
        }

        /// <summary>
        /// The target is disposed by the end of this call, so one controller and writer pair serves
        /// a single backup.
        /// </summary>
        public ZlpFileInfo CreateBackup(CoreBackupInformation information)
        {
            var folder = _project.BaseFolderPath;
            // This runs before the try, so the reopen in the finally happens only once the close
            // has returned. The file list below is taken while the project is closed.
            information.CloseProjectAction?.Invoke();
            try
            {
                var files = folder.GetFiles("*", SearchOption.AllDirectories);
                var destination = information.BackupDestinationFolderPath.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var projectFolder = folder.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // Both paths end in a separator so that a sibling folder is not taken for a child.
                // With project C:\P\, destination C:\P\Backups\ is inside and its files are
                // skipped, while C:\P2\ is not. The comparison is ordinal, so case matters.
                var isDestinationInProject = destination.Length > projectFolder.Length && destination.StartsWith(projectFolder, StringComparison.Ordinal);
                using (_target)
                {
                    var result = _target.Open(information.BackupDestinationFolderPath);
                    foreach (var file in files.Where(file => !isDestinationInProject || !file.FullName.StartsWith(destination, StringComparison.Ordinal)))
                    {
                        // For C:\P\Attachments\a.pdf this gives "Attachments\a.pdf".
                        var relativePath = file.FullName.Substring(folder.FullName.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        if (isWanted(relativePath, information))
                        {
                            CancelHelper.CheckThrowCancel(information.Progress, relativePath);
                            _target.AddFile(file, relativePath);
                        }
                    }

                    return result;
                }
            }
            finally
            {
                // This runs after the target has been disposed, on success, cancel or error alike.
                information.OpenProjectAction?.Invoke();
            }
        }

        private bool isWanted(string relativePath, CoreBackupInformation information)
        {
            // A path without a separator is a file at the top of the project folder, such as its
            // database. Otherwise only the first folder name decides, compared case-insensitively
            // with the attachments folder's name.
            var separator = relativePath.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
            if (separator < 0)
            {
                return true;
            }

            return string.Equals(relativePath.Substring(0, separator), _project.AttachmentsBaseFolderPath.Name, StringComparison.OrdinalIgnoreCase)
                ? information.IncludeAttachment
                : information.IncludeProjectResources;
        }
    }
}
