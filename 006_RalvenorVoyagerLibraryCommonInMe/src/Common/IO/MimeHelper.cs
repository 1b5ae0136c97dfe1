/*
 * Looks up a MIME type in a small fixed table of web, image and archive extensions, ignoring case.
 */
using System;
using System.Collections.Generic;

namespace Ralvenor.VoyagerLibrary.Common.IO
{
    public static class MimeHelper
    {
        /// <summary>
        /// Keys compare ignoring case, so ".JPG" and ".jpg" are the same entry.
        /// </summary>
        private static readonly Dictionary<string, string> mimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".htm", "text/html" }, { ".html", "text/html" }, { ".css", "text/css" }, { ".js", "application/javascript" },
            { ".txt", "text/plain" }, { ".xml", "text/xml" }, { ".json", "application/json" },
            { ".png", "image/png" }, { ".gif", "image/gif" }, { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" },
            { ".bmp", "image/bmp" }, { ".ico", "image/x-icon" }, { ".svg", "image/svg+xml" },
            { ".pdf", "application/pdf" }, { ".zip", "application/zip" }
        };

        /// <summary>
        /// The MIME type for a file extension with or without its dot; unknown ones are
        /// "application/octet-stream".
        /// </summary>
        public static string MapFileExtensionToMimeType(string extension)
        {
            if (string.IsNullOrEmpty(extension)) return "application/octet-stream";
            // Only a bare extension is expected: "PNG" becomes ".PNG" and matches image/png, but a
            // file name such as "a.png" becomes ".a.png" and gives application/octet-stream.
            if (!extension.StartsWith(".")) extension = "." + extension;
            return mimeTypes.TryGetValue(extension, out var mimeType) ? mimeType : "application/octet-stream";
        }
    }
}
