/*
 * Writes a backup into a single ZIP archive held in a field that all three calls share. Open must
 * run first: it creates the destination folder and the archive. AddFile then copies each file in
 * as one entry. Dispose closes the archive, which completes the ZIP.
 */
namespace SybeNix.Runtime.Code.BackupAndRestore.Backup.Targets
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using ZetaLongPaths;

    /// <summary>
    /// Writes a backup as one ZIP file, named after the project and the time unless a name is given.
    /// </summary>
    public class ZipFileBackupTargetWriter : IBackupTargetWriter
    {
        private readonly Project _project;
        private readonly string _zipFileName;
        private ZipArchive _archive;

        public ZipFileBackupTargetWriter(IBackupEnvironment environment, Project project, string zipFileName)
        {
            _project = project;
            _zipFileName = zipFileName;
        }

        public ZlpFileInfo Open(ZlpDirectoryInfo destinationFolder)
        {
            destinationFolder.CheckCreate();
            // When no name was given, the name is built from the project name and the current
            // local time.
            var file = destinationFolder.CombineFile(_zipFileName ?? ProjectBackupController.MakeZipFileName(_project.Name, DateTime.Now));
            // Create mode writes a new archive that can only be added to; an existing file at that
            // path makes the call throw.
            _archive = ZipFile.Open(file.FullName, ZipArchiveMode.Create);
            return file;
        }

        public void AddFile(ZlpFileInfo file, string relativePath)
        {
            // FileShare.ReadWrite lets a file still be read while another process has it open for
            // writing. ZIP entries use forward slashes, so a relative path a\b.txt becomes the
            // entry a/b.txt.
            using (var source = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var target = _archive.CreateEntry(relativePath.Replace('\\', '/'), CompressionLevel.Optimal).Open())
            {
                source.CopyTo(target);
            }
        }

        public void Dispose()
        {
            // Disposing the archive is what finishes the ZIP file on disk; setting the field to
            // null makes a second Dispose do nothing.
            _archive?.Dispose();
            _archive = null;
        }
    }
}
