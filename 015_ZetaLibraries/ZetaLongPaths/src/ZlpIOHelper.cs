/*
 * Static helpers that pass file and folder operations straight to System.IO, adding a default
 * encoding, an overwrite option for moves, a tolerant delete, and a SafeFileHandle built from the
 * Native enums.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32.SafeHandles;
using ZetaLongPaths.Native;

namespace ZetaLongPaths
{
    public static class ZlpIOHelper
    {
        public static bool FileExists(string filePath) => File.Exists(filePath);

        public static bool DirectoryExists(string folderPath) => Directory.Exists(folderPath);

        public static void CreateDirectory(string folderPath)
        {
            Directory.CreateDirectory(folderPath);
        }

        /// <summary>
        /// Stops at the first entry found instead of listing the whole folder.
        /// </summary>
        public static bool IsDirectoryEmpty(string folderPath) => !Directory.EnumerateFileSystemEntries(folderPath).Any();

        public static ZlpFileInfo[] GetFiles(string folderPath, string pattern, SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
            Directory.GetFiles(folderPath, pattern, searchOption).Select(f => new ZlpFileInfo(f)).ToArray();

        public static void WriteAllText(string filePath, string text, Encoding encoding = null)
        {
            // new UTF8Encoding(true) makes the written file start with a byte order mark.
            File.WriteAllText(filePath, text, encoding ?? new UTF8Encoding(true));
        }

        public static void WriteAllBytes(string filePath, byte[] content)
        {
            File.WriteAllBytes(filePath, content);
        }

        public static void MoveFile(string sourceFilePath, string destinationFilePath, bool overwriteExisting = false)
        {
            // Overwriting is done as a delete of the destination followed by the move, not as one
            // step.
            if (overwriteExisting && File.Exists(destinationFilePath)) File.Delete(destinationFilePath);
            File.Move(sourceFilePath, destinationFilePath);
        }

        /// <summary>
        /// There is no delayed delete here; the file is deleted now where it can be, else left.
        /// </summary>
        public static void DeleteFileAfterReboot(string filePath, bool throwIfFails)
        {
            try
            {
                File.Delete(filePath);
            }
            catch (IOException)
            {
                // Only IOException is caught; other failures, such as missing rights, are always
                // thrown.
                if (throwIfFails) throw;
            }
        }

        public static SafeFileHandle CreateFileHandle(string filePath, CreationDisposition creationDisposition,
            Native.FileAccess fileAccess, Native.FileShare fileShare, bool useAsync = false)
        {
            // OpenExisting, and any value not listed, map to FileMode.Open.
            var mode = creationDisposition switch
            {
                CreationDisposition.New => FileMode.CreateNew,
                CreationDisposition.CreateAlways => FileMode.Create,
                CreationDisposition.OpenAlways => FileMode.OpenOrCreate,
                CreationDisposition.TruncateExisting => FileMode.Truncate,
                _ => FileMode.Open
            };
            // Write with read gives ReadWrite, write alone gives Write, and anything else, even no
            // flags, gives Read; e.g. GenericRead | GenericWrite gives ReadWrite.
            var access = (fileAccess & Native.FileAccess.GenericWrite) != 0
                ? ((fileAccess & Native.FileAccess.GenericRead) != 0 ? System.IO.FileAccess.ReadWrite : System.IO.FileAccess.Write)
                : System.IO.FileAccess.Read;
            // The share cast works because the Native.FileShare values match System.IO.FileShare.
            var stream = new FileStream(filePath, mode, access, (System.IO.FileShare)fileShare, 4096, useAsync);
            // Keeps the stream's finalizer from closing the handle once the stream is unreachable;
            // the caller owns the returned handle and must dispose it.
            GC.SuppressFinalize(stream);
            return stream.SafeFileHandle;
        }
    }
}
