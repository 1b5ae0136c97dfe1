using System.Reflection;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using SybeNix.Main.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Backup
{
    /// <summary>
    /// Turns scheduled backups on with a destination folder inside the project and marks the first
    /// call as done. It then shows the backup configuration form, unchecks backups and empties the
    /// frequency box, and clicks the accept button. Fresh settings read afterwards have backups off
    /// and a frequency of 7 days.
    /// </summary>
    public class BackupConfigurationFormTests
    {
        [Fact]
        public void Backups_turned_off_with_the_frequency_left_empty_are_stored_on_OK()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new BackupConfigurationForm())
            {
                var project = hostProject.MainHost.CurrentProject;
                // A folder of the project's own and no first call, as the program's backup folder is not set up here.
                var destination = project.BaseFolderPath.CombineDirectory("backups");
                destination.Create();
                // Scheduled backups start switched on, so the form has something to turn off.
                new ProjectBackupSettings(project, hostProject.MainHost) { WantScheduledBackup = true }.SetDestinationFolderPath(destination);
                project.Settings.DynamicSettings["FirstCall"] = false;

                form.Show();
                // Reads a private instance field of the form by name, so renaming that field
                // breaks this test.
                T control<T>(string name) => (T)typeof(BackupConfigurationForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                control<MyCheckEdit>("BackupWantBackupControl").Checked = false;
                control<Control>("BackupFrequencyDaysControl").Text = string.Empty;
                ((Button)form.AcceptButton).PerformClick();

                var settings = new ProjectBackupSettings(project, hostProject.MainHost);
                Assert.False(settings.WantScheduledBackup);
                // The frequency reads 7 even though its box was left empty.
                Assert.Equal(7, settings.ScheduledBackupFrequencyDays);
            }
        }
    }
}
