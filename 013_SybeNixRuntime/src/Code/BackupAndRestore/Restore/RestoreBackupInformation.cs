namespace SybeNix.Runtime.Code.BackupAndRestore.Restore
{
    using Ralvenor.VoyagerLibrary.Common.IO;
    using ZetaLongPaths;

    public class RestoreBackupInformation
    {
        public ZlpFileInfo BackupZipFilePath { get; set; }

        /// <summary>
        /// The name of the restored project's folder; empty for the name in the backup's file name.
        /// </summary>
        public string NewWebName { get; set; }

        /// <summary>
        /// Asked before each file; a cancelling answer stops the restore.
        /// </summary>
        public Cancelable Progress { get; set; }
    }
}
