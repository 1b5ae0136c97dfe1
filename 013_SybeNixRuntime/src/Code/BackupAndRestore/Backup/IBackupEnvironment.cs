namespace SybeNix.Runtime.Code.BackupAndRestore.Backup
{
    using SybeNix.Runtime.Code.FolderStorages;

    /// <summary>
    /// What backups need of the program: where its backup folder is.
    /// </summary>
    public interface IBackupEnvironment
    {
        FolderStorageManager FolderStorageManager { get; }
    }
}
