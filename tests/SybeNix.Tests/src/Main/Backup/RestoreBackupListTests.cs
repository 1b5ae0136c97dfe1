using System.Windows.Forms;
using SybeNix.Main.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Backup
{
    /// <summary>
    /// Puts one empty zip file in a backups folder, sets that folder as the backup destination and
    /// opens the restore wizard. The grid must then list that single backup.
    /// </summary>
    public class RestoreBackupListTests
    {
        [Fact]
        public void The_restore_list_shows_the_backups_in_the_destination_set_in_the_backup_settings()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new RestoreBackupSkinnedWizardForm())
            {
                var project = hostProject.MainHost.CurrentProject;
                var destination = project.BaseFolderPath.CombineDirectory("backups");
                destination.Create();
                // An empty file with a .zip name is enough for the list to show one row.
                System.IO.File.WriteAllText(destination.CombineFile("Backup - Release 1.zip").FullName, "");
                new ProjectBackupSettings(project, hostProject.MainHost).SetDestinationFolderPath(destination);

                form.Show();
                var grid = (DataGridView)form.Controls.Find("filesGridControl", true)[0];
                // The grid may fill after Show returns. This polls up to 200 times, 20 ms apart
                // (about 4 s), pumping messages between checks, and stops as soon as a row
                // appears.
                for (var i = 0; i < 200 && grid.RowCount == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }

                Assert.Equal(1, grid.RowCount);
            }
        }
    }
}
