/*
 * Holds a restore's outcome: the folder the backup went to and the warnings to show.
 */
namespace SybeNix.Runtime.Code.BackupAndRestore.Restore
{
    using System.Collections.Generic;

    public class RestoreBackupResult
    {
        public string DestinationFolderPath { get; set; }

        public List<string> Warnings { get; } = new List<string>();
    }
}
