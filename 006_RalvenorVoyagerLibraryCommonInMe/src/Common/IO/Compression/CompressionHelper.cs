/*
 * Writes the info's texts and, for CompressHeterogeneousInfos, the listed files into a ZIP archive
 * built in memory, and returns its bytes.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Ralvenor.VoyagerLibrary.Common.IO.Compression
{
    public static class CompressionHelper
    {
        /// <summary>
        /// A ZIP archive holding each text as a UTF-8 file and, for heterogeneous infos, each file
        /// under its own name.
        /// </summary>
        public static byte[] CompressStrings(CompressStringsInfo info)
        {
            using (var stream = new MemoryStream())
            {
                // The archive leaves the stream open, and its using block ends before ToArray,
                // because the archive's central directory is written only when it is disposed.
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (var pair in info.Strings)
                    {
                        // Each entry stream is closed before the next entry is created, because an
                        // archive in Create mode allows only one open entry at a time.
                        using (var writer = new StreamWriter(zip.CreateEntry(pair.Key).Open(), new UTF8Encoding(false)))
                            writer.Write(pair.Value);
                    }
                    if (info is CompressHeterogeneousInfos heterogeneous)
                    {
                        foreach (var filePath in heterogeneous.FilePaths)
                        {
                            using (var entry = zip.CreateEntry(Path.GetFileName(filePath)).Open())
                            using (var file = File.OpenRead(filePath))
                                file.CopyTo(entry);
                        }
                    }
                }
                return stream.ToArray();
            }
        }
    }
}
