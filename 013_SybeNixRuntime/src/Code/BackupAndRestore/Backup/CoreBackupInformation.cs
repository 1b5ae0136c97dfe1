namespace SybeNix.Runtime.Code.BackupAndRestore.Backup
{
    using System;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using ZetaLongPaths;

    /// <summary>
    /// What one backup holds and where it goes. The project's database is always in it.
    /// </summary>
    public class CoreBackupInformation
    {
        public ZlpDirectoryInfo BackupDestinationFolderPath { get; set; }

        /// <summary>
        /// The project's other folders (images of its texts, report templates and the like).
        /// </summary>
        public bool IncludeProjectResources { get; set; }

        public bool IncludeAttachment { get; set; }

        /// <summary>
        /// Asked before each file; a cancelling answer stops the backup.
        /// </summary>
        public Cancelable Progress { get; set; }

        /// <summary>
        /// Run before the files are read and after, so that the database is not written meanwhile.
        /// </summary>
        public Action CloseProjectAction { get; set; }

        public Action OpenProjectAction { get; set; }
    }
}
