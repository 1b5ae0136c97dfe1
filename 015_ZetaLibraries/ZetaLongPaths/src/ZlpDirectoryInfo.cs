/*
 * Wraps a folder path made absolute at construction and forwards each query or action to
 * System.IO, so every property reads the disk afresh. The combine methods build file and folder
 * objects beneath it through ZlpPathHelper.Combine.
 */
using System.IO;
using System.Linq;

namespace ZetaLongPaths
{
    public class ZlpDirectoryInfo
    {
        public ZlpDirectoryInfo(string path)
        {
            FullName = ZlpPathHelper.GetFullPath(path);
        }

        public static ZlpDirectoryInfo GetTemp() => new ZlpDirectoryInfo(ZlpPathHelper.GetTempDirectoryPath());

        public string FullName { get; }
        /// <summary>
        /// Trailing separators are trimmed first so "C:\a\b\" gives "b" rather than an empty name.
        /// </summary>
        public string Name => Path.GetFileName(FullName.TrimEnd('\\', '/'));
        public bool Exists => Directory.Exists(FullName);
        public ZlpDirectoryInfo Parent
        {
            get
            {
                var parent = Path.GetDirectoryName(FullName.TrimEnd('\\', '/'));
                // Null where Path finds no parent directory; e.g. "C:\a\b" gives "C:\a".
                return string.IsNullOrEmpty(parent) ? null : new ZlpDirectoryInfo(parent);
            }
        }
        public Native.FileAttributes Attributes => (Native.FileAttributes)File.GetAttributes(FullName);

        /// <summary>
        /// Exists and the other members read the disk on each call, so there is no cached state to reload.
        /// </summary>
        public void Refresh()
        {
        }

        public void Create()
        {
            Directory.CreateDirectory(FullName);
        }

        public ZlpDirectoryInfo CheckCreate()
        {
            // Returns this, so a call can be chained.
            if (!Exists) Create();
            return this;
        }

        public void Delete(bool recursive)
        {
            // A missing folder is left alone; a non-empty one needs recursive set to true.
            if (Exists) Directory.Delete(FullName, recursive);
        }

        /// <summary>
        /// Combine strips leading separators from the extra parts, so "\x.txt" still lands inside
        /// this folder.
        /// </summary>
        public ZlpFileInfo CombineFile(params string[] paths) =>
            new ZlpFileInfo(ZlpPathHelper.Combine(new[] { FullName }.Concat(paths).ToArray()));

        public ZlpDirectoryInfo CombineDirectory(params string[] paths) =>
            new ZlpDirectoryInfo(ZlpPathHelper.Combine(new[] { FullName }.Concat(paths).ToArray()));

        public ZlpFileInfo[] GetFiles(string pattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
            ZlpIOHelper.GetFiles(FullName, pattern, searchOption);

        public ZlpDirectoryInfo[] GetDirectories(string pattern = "*") =>
            Directory.GetDirectories(FullName, pattern).Select(d => new ZlpDirectoryInfo(d)).ToArray();

        public override string ToString() => FullName;
    }
}
