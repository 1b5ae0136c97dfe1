namespace SybeNix.Main.Logging
{
    using System;
    using System.Collections.Generic;
    using Ralvenor.VoyagerLibrary.Logging;
    using ZetaLongPaths;

    /// <summary>
    /// Crash-Dump-Exporter.
    /// </summary>
    public static class CrashDumpExporter
    {

        /// <summary>
        /// Recomputed on every access: a SybeNix4CrashDumps folder directly under the user's
        /// LocalApplicationData.
        /// </summary>
        private static ZlpDirectoryInfo crashDumpsFilePath
        {
            get
            {
                var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                return ZlpPathHelper.CombineDirectory(localAppData, "SybeNix4CrashDumps");
            }
        }

        /// <summary>
        /// Exportiert alle Dateien aus dem Crash-Dump-Verzeichnis unterhalb von LocalApplicationData
        /// in den Ordner <paramref name="tempFolderPath"/>.
        /// </summary>
        /// <param name="tempFolderPath">Zielverzeichnis.
        /// Akzeptiert werden auch Longpaths, egal ob ein Prefix 'vorangestellt' wurde oder nicht
        /// </param>
        /// <returns>Exportierte Dateipfade.</returns>
        public static IEnumerable<string> ExportToFolder(ZlpDirectoryInfo tempFolderPath)
        {

            // This is an iterator, so nothing runs, not even this folder creation, until the
            // result is enumerated.
            tempFolderPath.CheckCreate();

            if (crashDumpsFilePath.Exists)
            {
                // Only top-level files are copied, and subfolders are ignored.
                foreach (var fileInfo in crashDumpsFilePath.GetFiles())
                {
                    var tmpLogFile = tempFolderPath.CombineFile(fileInfo.Name);
                    // Overwrite is allowed, so exporting twice into the same folder replaces
                    // earlier copies.
                    fileInfo.CopyTo(tmpLogFile, true);

                    // Each path is yielded after its copy. If a copy throws, enumeration stops
                    // with earlier files already copied.
                    yield return tmpLogFile.FullName;
                }
            }
        }
    }
}
