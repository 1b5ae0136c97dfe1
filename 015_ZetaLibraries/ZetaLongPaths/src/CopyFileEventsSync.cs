namespace ZetaLongPaths
{
    using System;

    /// <summary>
    /// A tree copy's sink made of a delegate: ProgressFile decides for each file whether it is
    /// copied (no delegate copies all); every folder is copied.
    /// </summary>
    public class CopyFileEventsSync : ICopyFileEventsSink2
    {
        public Func<ZlpFileInfo, ZlpFileInfo, bool> ProgressFile { get; set; }

        bool ICopyFileEventsSink2.OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath) => true;

        bool ICopyFileEventsSink2.OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath) =>
            ProgressFile?.Invoke(sourceFilePath, destinationFilePath) ?? true;

        void ICopyFileEventsSink.OnProgress(string sourcePath, string destinationPath, int totalBytes, int bytesCopied)
        {
        }
    }
}
