/*
 * Takes HTML from a local file or from a URL and writes the converted result to a destination
 * file.
 */
using System;
using ZetaLongPaths;

namespace SybeNix.Main.HtmlConverter
{
    public interface IHtmlConverter
    {
        void SetHtmlText(ZlpFileInfo htmlFilePath);
        void SetHtmlText(Uri htmlUrl);
        void ConvertToFile(ZlpFileInfo destinationFilePath);
    }
}
