using SybeNix.Runtime.Code.BackupAndRestore.Backup;
using SybeNix.Runtime.Code.BackupAndRestore.Restore;

namespace SybeNix.Main.AppHost
{
    /// <summary>
    /// Backups go to the program's backup folder, restored projects to its projects folder.
    /// </summary>
    public partial class MainHost : IBackupEnvironment, IRestoreEnvironment
    {
    }
}
