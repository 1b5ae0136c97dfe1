namespace ZetaLongPaths
{
    public interface ICopyFileEventsSink
    {
        void OnProgress(string sourcePath, string destinationPath, int totalBytes, int bytesCopied);
    }

    /// <summary>
    /// Asked before each folder and file of a tree copy; returning false skips it.
    /// </summary>
    public interface ICopyFileEventsSink2 : ICopyFileEventsSink
    {
        bool OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath);
        bool OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath);
    }
}
