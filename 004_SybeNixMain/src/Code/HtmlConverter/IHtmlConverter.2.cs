/*
 * Contract for supplying HTML as a file or a string and converting it into a destination file.
 */
using System.IO;

namespace SybeNix.Main.Code.HTMLConverter
{
    public interface IHtmlConverter
    {

        void SetHtmlText(FileInfo htmlFilePath);
        void SetHtmlText(string htmlText);

        void ConvertToFile(FileInfo destinationFilePath);
    }
}
