/*
 * Records which port a process uses by writing a marker file into the temp folder whose name holds
 * the process ID and port, and lists such markers back. StoreUsedPort writes a file, ClearUsedPort
 * removes one of the current process's files, and GetProcessPortInfos scans the folder and parses
 * each matching name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SybeNixUriSchemeHandler.Shared
{
    internal static class UsedPortStorage
    {
        private const String FileNameFormat = "ztm.{0}.{1}.tmp";
        private const String FileNameSearchPattern = "ztm.*.tmp";
        private const String FileNameRegexPattern = "^ztm\\.(\\d+)\\.(\\d+)$";

        private static string getFolderPath()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// The name embeds the current process ID, so process 1234 using port 8080 gets
        /// ztm.1234.8080.tmp; ClearUsedPort therefore finds only files stored by this same process.
        /// </summary>
        private static string getFileName(Int32 port)
        {
            String fileName = String.Format(FileNameFormat, Process.GetCurrentProcess().Id, port);
            return fileName;
        }

        public static void StoreUsedPort(Int32 port, String content = null)
        {
            var folderPath = getFolderPath();
            Directory.CreateDirectory(folderPath);

            var fileName = getFileName(port);
            var filePath = Path.Combine(folderPath, fileName);
            // Null content gives an empty file, and storing the same port again overwrites the
            // earlier file.
            File.WriteAllText(filePath, content ?? String.Empty);
        }

        public static void ClearUsedPort(Int32 port)
        {
            var folderPath = getFolderPath();
            var fileName = getFileName(port);
            var filePath = Path.Combine(folderPath, fileName);

            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        public static IEnumerable<ProcessPortInfo> GetProcessPortInfos()
        {
            var items = new List<ProcessPortInfo>();

            var folderPath = getFolderPath();
            var filePaths = Directory.GetFiles(folderPath, FileNameSearchPattern);
            foreach (var filePath in filePaths)
            {
                // The wildcard can also match names such as ztm.x.tmp. The regex runs on the name
                // without extension, such as ztm.1234.8080, and skips names other than ztm,
                // digits, dot, digits.
                var fileName = Path.GetFileNameWithoutExtension(filePath);
                var regexCapture = Regex.Match(fileName, FileNameRegexPattern, RegexOptions.Singleline);
                if (regexCapture.Success)
                    items.Add(new ProcessPortInfo
                    {
                        ProcessID = Convert.ToInt32(regexCapture.Groups[1].Value),
                        Port = Convert.ToInt32(regexCapture.Groups[2].Value),
                        Content = File.ReadAllText(filePath),
                    });
            }

            return items.ToArray();
        }

        public class ProcessPortInfo
        {
            public Int32 ProcessID { get; internal set; }
            public Int32 Port { get; internal set; }
            public String Content { get; internal set; }
        }
    }
}
