/*
 * Extension methods that return false for a null info object instead of throwing, and otherwise
 * pass the full path, or for SafeDelete the folder itself, to ZlpSafeFileOperations.
 */
namespace ZetaLongPaths
{
    public static class ZlpSafeFileExtensions
    {
        public static bool SafeExists(this ZlpDirectoryInfo folderPath) =>
            folderPath != null && ZlpSafeFileOperations.SafeDirectoryExists(folderPath.FullName);

        public static bool SafeExists(this ZlpFileInfo filePath) =>
            filePath != null && ZlpSafeFileOperations.SafeFileExists(filePath.FullName);

        public static void SafeDelete(this ZlpDirectoryInfo folderPath) => ZlpSafeFileOperations.SafeDeleteDirectory(folderPath);
    }
}
