/*
 * Converts HTML into an output file with Aspose.Words, in the same way as the .doc converter. The
 * caller sets the HTML either from a file or from a string and then calls ConvertToFile. A stored
 * path makes the file load again by name. Otherwise the string is loaded through a UTF-8 memory
 * stream. Save is called without a format, so the destination's extension decides the output.
 */
using Ralvenor.VoyagerLibrary;
using Ralvenor.VoyagerLibrary.Common.IO;
using System.Text;
using System.IO;
using Aspose.Words;

namespace SybeNix.Main.Code.HTMLConverter
{
	public sealed class HtmlToPdfConverter : IHtmlConverter
	{
		public void SetHtmlText(FileInfo htmlFilePath)
		{
            // Storing the path makes ConvertToFile load from disk. The text read below only fills
            // _htmlText.
            this._htmlFilePath = htmlFilePath;

			using (FileStream fs = new FileStream(htmlFilePath.FullName, FileMode.Open, FileAccess.Read))
			{
				using (StreamReader sr = new StreamReader(fs, true))
				{
					string text = sr.ReadToEnd();

					this.initialize(text);
				}
			}
		}

		public void SetHtmlText(string htmlText)
		{
            this._htmlFilePath = null;

			this.initialize(htmlText);
		}

		public void ConvertToFile(FileInfo destinationFilePath)
		{
            if (destinationFilePath.Exists)
            {
                SafeFileOperations.SafeDeleteFile(destinationFilePath.FullName);
            }

            Document doc;

            if (this._htmlFilePath == null)
            {
                // HTML-Text

                if (string.IsNullOrEmpty(this._htmlText))
                {
                    doc = new Document();
                }
                else
                {
                    // The bytes are UTF-8, and the load options say so, so the encoding used to
                    // load matches the encoding used to write.
                    byte[] buffer = Encoding.UTF8.GetBytes(this._htmlText);

                    LoadOptions loadOptions = new LoadOptions();
                    loadOptions.Encoding = Encoding.UTF8;

                    using (MemoryStream ms = new MemoryStream(buffer))
                    {
                        doc = new Document(ms, loadOptions);
                    }
                }
            }
            else
            {
                doc = new Document(this._htmlFilePath.FullName);
            }

            // No SaveFormat is passed, so Aspose chooses the format from the destination file's
            // extension.
            doc.Save(destinationFilePath.FullName);
		}

		private void initialize(string htmlText)
		{
			this._htmlText = htmlText;
		}

		private string _htmlText;
        private FileInfo _htmlFilePath;
	}
}
