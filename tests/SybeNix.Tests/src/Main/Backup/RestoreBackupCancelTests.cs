using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Backup
{
    public class RestoreBackupCancelTests
    {
        [Fact]
        public void No_to_cancelling_the_restore_keeps_the_wizard_until_the_restore_is_done()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new RestoreBackupSkinnedWizardForm())
            using (var timer = new Timer { Interval = 50 })
            {
                var project = hostProject.MainHost.CurrentProject;
                var destination = project.BaseFolderPath.CombineDirectory("backups");
                destination.Create();
                using (var zip = ZipFile.Open(destination.CombineFile("Backup - Release 1.zip").FullName, ZipArchiveMode.Create))
                using (var writer = new StreamWriter(zip.CreateEntry("Release 1.ztproj").Open()))
                {
                    writer.Write("Release 1");
                }
                new ProjectBackupSettings(project, hostProject.MainHost).SetDestinationFolderPath(destination);

                // A folder name typed in, so that none is suggested from the folders of the program's host.
                form.Controls.Find("NewFolderNameTextBox", true)[0].Text = "Release 1 restored";

                // Next, Start and at once Cancel while the restore runs; No once the restore is done behind the question,
                // then Close.
                var buttons = form.Controls.Find("wizardControl", true)[0].Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                Button button(string text) => buttons.FirstOrDefault(b => b.Visible && b.Enabled && b.Text == text);
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault();
                    if (box != null)
                    {
                        if (buttons.Any(b => b.Visible && b.Text == "Close")) box.Controls.OfType<Button>().Single(b => (DialogResult)b.Tag == DialogResult.No).PerformClick();
                    }
                    else if (button("Next >") != null) button("Next >").PerformClick();
                    else if (button("Start") != null)
                    {
                        button("Start").PerformClick();
                        // Clicked from the message queue, where the restore's end is still to come, and not
                        // inside the tick, so that the timer still ticks while the question is open.
                        form.BeginInvoke(new System.Action(button("Cancel").PerformClick));
                    }
                    else button("Close")?.PerformClick();
                };
                timer.Start();

                var result = form.ShowDialog();
                form.ProjectPathToLoad?.AsDirectory().Delete(true);

                Assert.Equal(DialogResult.OK, result);
                Assert.NotNull(form.ProjectPathToLoad);
            }
        }
    }
}
