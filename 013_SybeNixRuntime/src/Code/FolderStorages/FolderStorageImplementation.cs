/*
 * Tests whether the current user can write to a folder by creating and then deleting an empty
 * temporary file in it.
 */
namespace SybeNix.Runtime.Code.FolderStorages
{
    using System;
    using System.IO;
    using ZetaLongPaths;

    public static class FolderStorageImplementation
    {
        /// <summary>
        /// Whether the current user may write into the folder, found by writing a file there.
        /// </summary>
        public static bool HasCurrentWindowsUserWritePermissions(ZlpDirectoryInfo folder)
        {
            // A null or missing folder counts as not writable, and no attempt is made to create
            // it.
            if (folder == null || !folder.Exists) return false;
            // The random Guid in N format (32 hex digits, no dashes) keeps the probe from clashing
            // with an existing file or with a concurrent check.
            var filePath = folder.CombineFile("write-check-" + Guid.NewGuid().ToString("N") + ".tmp").FullName;
            try
            {
                File.WriteAllText(filePath, string.Empty);
                File.Delete(filePath);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Only access and I/O failures mean no; any other exception reaches the caller. If
                // the write succeeds but the delete fails, the probe file stays and the result is
                // false.
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
