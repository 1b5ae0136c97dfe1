/*
 * Passes path combining, extension and relative-path requests to ZetaLongPaths' ZlpPathHelper, and
 * turns file URLs into local paths through Uri.
 */
using System;
using ZetaLongPaths;

namespace Ralvenor.VoyagerLibrary.Common.IO
{
    public static class PathHelper
    {
        public static string Combine(params string[] paths) => ZlpPathHelper.Combine(paths);

        public static string CombineVirtual(params string[] parts) => ZlpPathHelper.CombineVirtual(parts);

        public static string GetExtension(string filePath) => ZlpPathHelper.GetExtension(filePath);

        /// <summary>
        /// The first argument is the base; the result leads from it to the second path.
        /// </summary>
        public static string GetRelativePath(string pathToWhichToMakeRelativeTo, string pathToMakeRelative) =>
            ZlpPathHelper.GetRelativePath(pathToWhichToMakeRelativeTo, pathToMakeRelative);

        /// <summary>
        /// "file:///C:/a%20b/c.png" gives "C:\a b\c.png" on Windows.
        /// </summary>
        public static string ConvertFileUrlToFilePath(string url) => new Uri(url).LocalPath;
    }
}
