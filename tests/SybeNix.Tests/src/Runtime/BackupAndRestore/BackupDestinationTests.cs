/*
 * Writes a backup into the folder that contains the project folder, so the zip ends up next to the
 * folder being zipped. The zip must still hold the project's database file, which the test finds
 * by searching the zip's raw text for that file name.
 */
using System.IO;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using Xunit;

namespace SybeNix.Tests.Runtime.BackupAndRestore
{
    public class BackupDestinationTests
    {
        [Fact]
        public void A_backup_to_a_folder_that_holds_the_project_folder_holds_the_projects_files()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var zip = new CoreBackupController(project, null, new ZipFileBackupTargetWriter(null, project, null))
                    .CreateBackup(new CoreBackupInformation { BackupDestinationFolderPath = folder.Folder.Parent });
                try
                {
                    // The names of the entries stand in the zip file as plain text.
                    Assert.Contains(Project.FixVistaDBFileName, File.ReadAllText(zip.FullName));
                }
                finally
                {
                    // The zip lies outside the project folder, so the test deletes it here.
                    zip.Delete();
                }
            }
        }
    }
}
