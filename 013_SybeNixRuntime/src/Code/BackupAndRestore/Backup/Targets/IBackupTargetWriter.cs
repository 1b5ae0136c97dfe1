namespace SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets
{
    using System;
    using ZetaLongPaths;

    /// <summary>
    /// Where the files of a backup are written to.
    /// </summary>
    public interface IBackupTargetWriter : IDisposable
    {
        /// <summary>
        /// Starts the backup in the destination folder; returns the file it is written to.
        /// </summary>
        ZlpFileInfo Open(ZlpDirectoryInfo destinationFolder);

        void AddFile(ZlpFileInfo file, string relativePath);
    }
}
