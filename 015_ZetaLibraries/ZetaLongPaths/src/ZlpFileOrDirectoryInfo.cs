using System.IO;

namespace ZetaLongPaths
{
    /// <summary>
    /// A path that may name a file or a folder; which one is decided by what exists on disk, else by
    /// the preferred type given.
    /// </summary>
    public class ZlpFileOrDirectoryInfo
    {
        public enum PreferedType
        {
            File,
            Directory
        }

        public ZlpFileOrDirectoryInfo(string fullPath, PreferedType preferedType = PreferedType.File)
        {
            FullName = ZlpPathHelper.GetFullPath(fullPath);
            IsDirectory = Directory.Exists(FullName) || (!File.Exists(FullName) && preferedType == PreferedType.Directory);
        }

        public ZlpFileOrDirectoryInfo(ZlpFileInfo file)
        {
            FullName = file.FullName;
        }

        public ZlpFileOrDirectoryInfo(ZlpDirectoryInfo directory)
        {
            FullName = directory.FullName;
            IsDirectory = true;
        }

        public string FullName { get; }
        public bool IsDirectory { get; }
        public bool IsFile => !IsDirectory;
        public string Name => Path.GetFileName(FullName.TrimEnd('\\', '/'));
        public bool Exists => IsDirectory ? Directory.Exists(FullName) : File.Exists(FullName);
        public ZlpFileInfo AsFile() => new ZlpFileInfo(FullName);
        public ZlpDirectoryInfo AsDirectory() => new ZlpDirectoryInfo(FullName);

        public override string ToString() => FullName;
    }
}
