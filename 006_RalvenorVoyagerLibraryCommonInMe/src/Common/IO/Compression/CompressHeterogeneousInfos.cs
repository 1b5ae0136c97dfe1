using System.Collections.Generic;

namespace Ralvenor.VoyagerLibrary.Common.IO.Compression
{
    /// <summary>
    /// Texts and existing files to pack into one archive.
    /// </summary>
    public class CompressHeterogeneousInfos : CompressStringsInfo
    {
        internal readonly List<string> FilePaths = new List<string>();

        public void AddFiles(params string[] filePaths)
        {
            FilePaths.AddRange(filePaths);
        }
    }
}
