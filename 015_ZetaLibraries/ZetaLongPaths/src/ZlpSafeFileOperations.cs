/*
 * Checks for and deletes files and folders without letting any exception escape: every call runs
 * through safe, which traces a warning and returns false on failure. Each delete first runs the
 * matching existence check, so a missing, null or empty path is skipped without a trace.
 */
using System;
using System.IO;

namespace ZetaLongPaths
{
    /// <summary>
    /// File operations that never throw: a failure is traced and ignored.
    /// </summary>
    public static class ZlpSafeFileOperations
    {
        /// <summary>
        /// A null or empty path returns false before the file system is asked.
        /// </summary>
        public static bool SafeFileExists(string filePath) => !string.IsNullOrEmpty(filePath) && safe(() => File.Exists(filePath));

        public static bool SafeDirectoryExists(string folderPath) => !string.IsNullOrEmpty(folderPath) && safe(() => Directory.Exists(folderPath));

        public static void SafeDeleteFile(ZlpFileInfo filePath) => SafeDeleteFile(filePath?.FullName);

        public static void SafeDeleteFile(string filePath)
        {
            if (SafeFileExists(filePath)) safe(() => { File.Delete(filePath); return true; });
        }

        public static void SafeDeleteDirectory(ZlpDirectoryInfo folderPath) => SafeDeleteDirectory(folderPath?.FullName);

        public static void SafeDeleteDirectory(string folderPath)
        {
            // Removes the folder with all its files and subfolders; a failure partway is only
            // traced.
            if (SafeDirectoryExists(folderPath)) safe(() => { Directory.Delete(folderPath, true); return true; });
        }

        private static bool safe(Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.TraceWarning("Ignoring file system error: {0}", x.Message);
                return false;
            }
        }
    }
}
