using System.IO;

namespace SybeNix.Main.Code.HtmlConverter
{
    /// <summary>
    /// Supports converters which converts html code.
    /// </summary>
    public interface IHtmlConverter
    {
        /// <summary>
        /// Sets the html text.
        /// </summary>
        void SetHtmlText(FileInfo htmlFilePath);

        /// <summary>
        /// Sets the html text.
        /// </summary>
        void SetHtmlText(string htmlText);

        /// <summary>
        /// Converts the current html for this object to file,
        /// in the format which this class produces.
        /// </summary>
        void ConvertToFile(FileInfo destinationFilePath);
    }
}
