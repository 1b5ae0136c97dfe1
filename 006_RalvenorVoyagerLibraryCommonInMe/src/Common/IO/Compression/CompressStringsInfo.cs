using System.Collections.Generic;

namespace Ralvenor.VoyagerLibrary.Common.IO.Compression
{
    /// <summary>
    /// Texts to pack into one archive, each under its own file name.
    /// </summary>
    public class CompressStringsInfo
    {
        internal readonly List<KeyValuePair<string, string>> Strings = new List<KeyValuePair<string, string>>();

        public void AddString(string text, string fileName)
        {
            Strings.Add(new KeyValuePair<string, string>(fileName, text ?? string.Empty));
        }
    }
}
