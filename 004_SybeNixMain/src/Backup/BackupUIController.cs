using System.Windows.Forms;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.Backup
{
    /// <summary>
    /// Opens the backup dialogs of the main window's commands.
    /// </summary>
    internal static class BackupUIController
    {
        /// <summary>
        /// The backup closes the current project while it copies the database, and opens it
        /// again when done.
        /// </summary>
        public static void CreateBackup(IWin32Window owner)
        {
            var project = MainHost.Current.CurrentProject;
            var folder = project.BaseFolderPath;
            using (var form = new CreateBackupSkinnedWizardForm())
            {
                // The backup worker asks for both on its own thread; they run on the window's thread,
                // which owns the project that the main window reads.
                form.Initialize(() => form.Invoke(new System.Action(() => project.Close(null, true))), () => form.Invoke(new System.Action(() =>
                {
                    // The project was just backed up: its reload asks for no backup.
                    MainHost.Current.MainForm.OneIgnoreBackup = true;
                    project.Load(folder);
                })));
                form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// After a successful restore, the restored project is opened through loadProject.
        /// </summary>
        public static void RestoreBackup(IWin32Window owner, NeedLoadProjectDelegate loadProject)
        {
            using (var form = new RestoreBackupSkinnedWizardForm())
            {
                if (form.ShowDialog(owner) == DialogResult.OK && form.ProjectPathToLoad != null)
                {
                    // A project restored from a backup asks for no backup when it opens.
                    MainHost.Current.MainForm.OneIgnoreBackup = true;
                    loadProject(form.ProjectPathToLoad);
                }
            }
        }

        public static void ConfigureBackups(IWin32Window owner)
        {
            using (var form = new BackupConfigurationForm())
            {
                form.ShowDialog(owner);
            }
        }
    }
}
