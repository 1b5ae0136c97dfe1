namespace SybeNix.Runtime.Code.FolderStorages
{
    using SybeNix.Runtime.Code.AppHost;
    using ZetaLongPaths;

    /// <summary>
    /// The folders below the user's storage folder where the program keeps projects and backups;
    /// each is created on first use and remembered until FlushCache.
    /// </summary>
    public class FolderStorageManager
    {
        private readonly Host _host;
        private ZlpDirectoryInfo _projectsFolder;
        private ZlpDirectoryInfo _backupFolder;

        public FolderStorageManager(Host host)
        {
            _host = host;
        }

        public ZlpDirectoryInfo ProjectsFolder => _projectsFolder ?? (_projectsFolder = _host.ProjectsFolder.CheckCreate());

        public ZlpDirectoryInfo BackupFolder =>
            _backupFolder ?? (_backupFolder = _host.CurrentUserStorageBaseFolderPath.CombineDirectory("Backups").CheckCreate());

        /// <summary>
        /// Forgets the folders, after files were copied into the storage folder from outside.
        /// </summary>
        public void FlushCache()
        {
            _projectsFolder = null;
            _backupFolder = null;
        }
    }
}
