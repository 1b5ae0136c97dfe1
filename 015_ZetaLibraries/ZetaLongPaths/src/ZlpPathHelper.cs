/*
 * String helpers for paths and URLs built on System.IO.Path and Uri; Combine and CombineVirtual
 * skip empty parts and strip separators at the joins, and GetRelativePath goes through file URIs.
 */
using System;
using System.IO;
using System.Linq;

namespace ZetaLongPaths
{
    public static class ZlpPathHelper
    {
        /// <summary>
        /// The first part is kept as given; later parts lose leading separators so Path.Combine
        /// does not treat them as rooted and drop what came before. E.g. ("C:\a", "\b", "",
        /// "c.txt") gives "C:\a\b\c.txt"; no parts give an empty string.
        /// </summary>
        public static string Combine(params string[] paths) =>
            paths.Where(p => !string.IsNullOrEmpty(p)).Aggregate(string.Empty, (a, p) => a.Length == 0 ? p : Path.Combine(a, p.TrimStart('\\', '/')));

        public static ZlpDirectoryInfo CombineDirectory(string path1, params string[] paths) =>
            new ZlpDirectoryInfo(Combine(new[] { path1 }.Concat(paths).ToArray()));

        /// <summary>
        /// Joins URL parts with single slashes: ("http://a/b/", "/c") gives "http://a/b/c".
        /// </summary>
        public static string CombineVirtual(params string[] parts) =>
            parts.Where(p => !string.IsNullOrEmpty(p)).Aggregate(string.Empty,
                (a, p) => a.Length == 0 ? p : a.TrimEnd('/', '\\') + "/" + p.TrimStart('/', '\\'));

        public static string GetFileNameFromFilePath(string filePath) => Path.GetFileName(filePath);

        public static string GetExtension(string filePath) => Path.GetExtension(filePath);

        public static string GetTempDirectoryPath() => Path.GetTempPath();

        public static string GetFullPath(string path) => Path.GetFullPath(path);

        public static string GetDriveOrShareAndDirectory(string filePath) => Path.GetDirectoryName(GetFullPath(filePath));

        /// <summary>
        /// The path of pathToMakeRelative as seen from the folder pathToWhichToMakeRelativeTo; empty
        /// when both name the same folder.
        /// </summary>
        public static string GetRelativePath(string pathToWhichToMakeRelativeTo, string pathToMakeRelative)
        {
            // A trailing separator makes Uri treat both as folders, so MakeRelativeUri resolves
            // against the folder itself rather than its parent.
            var from = new Uri(withSeparator(GetFullPath(pathToWhichToMakeRelativeTo)));
            var to = new Uri(withSeparator(GetFullPath(pathToMakeRelative)));
            // Undoes escaping such as %20, drops a trailing slash and uses the local separator;
            // e.g. from "C:\a" to "C:\a\b\c" gives "b\c".
            var relative = Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString())
                .TrimEnd('/').Replace('/', Path.DirectorySeparatorChar);
            return relative;
        }

        private static string withSeparator(string path) =>
            path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
    }
}
