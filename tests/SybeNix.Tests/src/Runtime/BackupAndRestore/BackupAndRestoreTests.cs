/*
 * Exercises backup and restore against a throwaway project folder. The first test zips a project
 * holding a test unit, an attachment and an image. It checks that the project name can be read
 * back from the zip name, then restores the zip under a name that is already taken and loads the
 * result. The second test stores scheduled-backup settings, closes and reopens the project, and
 * reads them again. The third passes a progress callback that asks to cancel and expects the
 * backup to stop with OperationCanceledException.
 */
using System;
using System.IO;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets;
using SybeNix.Runtime.Code.BackupAndRestore.Restore;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using Xunit;
using ZetaLongPaths;

namespace SybeNix.Tests.Runtime.BackupAndRestore
{
    public class BackupAndRestoreTests
    {
        /// <summary>
        /// Supplies the restore controller, through IRestoreEnvironment, with the folder that
        /// restored projects are placed in.
        /// </summary>
        private sealed class ProjectsFolderEnvironment : IRestoreEnvironment
        {
            public ZlpDirectoryInfo ProjectsFolder { get; set; }
        }

        [Fact]
        public void A_backup_without_attachments_is_restored_as_a_new_project_beside_one_of_the_same_name()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                // One file goes into the attachments folder and one into the project's Images
                // folder, so the asserts can tell which kind of file reaches the restored project.
                File.WriteAllText(project.AttachmentsBaseFolderPath.CheckCreate().CombineFile("log.txt").FullName, "attached");
                File.WriteAllText(project.BaseFolderPath.CombineDirectory("Images").CheckCreate().CombineFile("a.png").FullName, "image");

                var backups = folder.Folder.CombineDirectory("Backups");
                // IncludeProjectResources is set, and per the asserts below this brings the Images
                // folder along but not the attachments.
                var zip = new CoreBackupController(project, null, new ZipFileBackupTargetWriter(null, project, null))
                    .CreateBackup(new CoreBackupInformation { BackupDestinationFolderPath = backups, IncludeProjectResources = true });
                // The name is recovered from a zip that this controller named, and a name that
                // does not follow that pattern, such as "other.zip", gives null.
                Assert.Equal(project.Name, ProjectBackupController.ExtractWebProjectNameFromZipFileName(zip.Name, false));
                Assert.Null(ProjectBackupController.ExtractWebProjectNameFromZipFileName("other.zip", false));

                var projects = folder.Folder.CombineDirectory("Projects");
                // Creating a "Restored" folder in advance forces a name clash, so the restore has
                // to pick the next free name, "Restored (2)".
                projects.CombineDirectory("Restored").CheckCreate();
                var result = new ProjectRestoreBackupController(null, new ProjectsFolderEnvironment { ProjectsFolder = projects }, null)
                    .RestoreBackup(new RestoreBackupInformation { BackupZipFilePath = zip, NewWebName = "Restored" });

                var restoredFolder = new ZlpDirectoryInfo(result.DestinationFolderPath);
                Assert.Equal("Restored (2)", restoredFolder.Name);
                // The restore must report exactly one warning, although its text is not checked.
                Assert.Single(result.Warnings);
                Assert.True(restoredFolder.CombineFile("Images", "a.png").Exists);
                Assert.False(restoredFolder.CombineDirectory("Attachments").Exists);

                // The restored folder is opened as a separate Project, and the finally block
                // closes it even when the assert fails.
                var restored = new Project();
                restored.Load(restoredFolder);
                try
                {
                    Assert.Equal("Login", restored.TestUnitManager.GetTestUnitByID(unit.ID).Title);
                }
                finally
                {
                    restored.Close(null, false);
                }
            }
        }

        [Fact]
        public void Backup_settings_stored_by_the_configuration_are_read_after_reopening()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Turns scheduled backups on with a frequency of 3 days, and the destination
                // folder is set through the method below.
                var settings = new ProjectBackupSettings(project, null) { WantScheduledBackup = true, ScheduledBackupFrequencyDays = 3 };
                settings.SetDestinationFolderPath(folder.Folder.CombineDirectory("Backups"));
                // The backup settings reach the disk only through the project's settings, so the
                // close and load that follow prove the values were read back from storage.
                project.Settings.Store();
                project.Close(null, false);
                project.Load(folder.Folder);

                var reread = new ProjectBackupSettings(project, null);
                Assert.True(reread.WantScheduledBackup);
                Assert.Equal(3, reread.ScheduledBackupFrequencyDays);
                Assert.Equal(folder.Folder.CombineDirectory("Backups").FullName, reread.GetDestinationFolderPath(false).FullName);
                // With scheduling on and no backup made yet, a backup is due at once.
                Assert.True(reread.ShouldCreateScheduledBackupNow);
            }
        }

        [Fact]
        public void A_cancelled_backup_stops_before_its_first_file()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The Progress callback answers Cancel from its first call, so CreateBackup throws
                // before any file is written.
                Assert.Throws<OperationCanceledException>(() =>
                    new CoreBackupController(project, null, new ZipFileBackupTargetWriter(null, project, "b.zip")).CreateBackup(
                        new CoreBackupInformation
                        {
                            BackupDestinationFolderPath = folder.Folder.CombineDirectory("Backups"),
                            Progress = state => Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Cancel
                        }));
            }
        }
    }
}
