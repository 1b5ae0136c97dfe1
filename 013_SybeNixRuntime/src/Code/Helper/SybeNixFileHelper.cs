namespace SybeNix.Runtime.Code.Helper
{
    using System.IO;
    using ZetaLongPaths;

    public static class SybeNixFileHelper
    {
        /// <summary>
        /// Copies a folder with all its files and subfolders, overwriting files already there. A
        /// sink that asks per folder and file (ICopyFileEventsSink2) can skip them; each copied
        /// file is reported to the sink.
        /// </summary>
        public static void CopyFolderTree(string sourceFolderPath, string destinationFolderPath, ICopyFileEventsSink sink)
        {
            var asking = sink as ICopyFileEventsSink2;
            Directory.CreateDirectory(destinationFolderPath);

            foreach (var file in Directory.GetFiles(sourceFolderPath))
            {
                var destination = Path.Combine(destinationFolderPath, Path.GetFileName(file));
                if (asking != null && !asking.OnProgressFile(new ZlpFileInfo(file), new ZlpFileInfo(destination)))
                {
                    continue;
                }

                File.Copy(file, destination, true);
                var length = (int)new FileInfo(file).Length;
                sink?.OnProgress(file, destination, length, length);
            }

            foreach (var folder in Directory.GetDirectories(sourceFolderPath))
            {
                var destination = Path.Combine(destinationFolderPath, Path.GetFileName(folder));
                if (asking == null || asking.OnProgressFolder(new ZlpDirectoryInfo(folder), new ZlpDirectoryInfo(destination)))
                {
                    CopyFolderTree(folder, destination, sink);
                }
            }
        }

        /// <summary>
        /// The path of a folder in the given folder that does not exist yet: the name itself, else
        /// "name (2)", "name (3)", ...
        /// </summary>
        public static string GetUniqueFolderNameInFolder(string folderPath, string name)
        {
            var path = Path.Combine(folderPath, name);
            for (int number = 2; Directory.Exists(path) || File.Exists(path); number++)
            {
                path = Path.Combine(folderPath, string.Format("{0} ({1})", name, number));
            }

            return path;
        }
    }
}
