/*
 * Converts HTML into a Word 97-2003 .doc file with Aspose.Words. The caller first passes HTML
 * through one of the SetHtmlText overloads, then calls ConvertToFile. The two fields record which
 * kind of source was given last. A file source is loaded again by its path at conversion time,
 * while a string source is loaded from a UTF-8 memory stream.
 */
using Ralvenor.VoyagerLibrary;
using Ralvenor.VoyagerLibrary.Common.IO;
using System.Text;
using System.IO;
using Aspose.Words;

namespace SybeNix.Main.Code.HTMLConverter
{
	public sealed class HtmlToDocConverter : IHtmlConverter
	{
		public void SetHtmlText(FileInfo htmlFilePath)
		{
            // The path is kept so that ConvertToFile reloads the file itself; the text read below
            // only fills _htmlText. The reader detects the encoding from a byte order mark.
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
            // Clearing the path sends ConvertToFile down the string branch.
            this._htmlFilePath = null;

			this.initialize(htmlText);
		}

		public void ConvertToFile(FileInfo destinationFilePath)
		{
            // An existing destination is removed first, so Save writes a fresh file.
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
                    // Null or empty text, including the case where SetHtmlText was never called,
                    // still produces a blank .doc.
                    doc = new Document();
                }
                else
                {
                    // The text is turned into bytes with UTF-8, and the loader is told so.
                    byte[] buffer = Encoding.UTF8.GetBytes(this._htmlText);

                    using (MemoryStream ms = new MemoryStream(buffer))
                    {
                        doc = new Document(ms, new LoadOptions { Encoding = Encoding.UTF8 });
                    }
                }
            }
            else
            {
                doc = new Document(this._htmlFilePath.FullName);
            }

            // SaveFormat.Doc fixes the output format regardless of the destination's extension.
            doc.Save(destinationFilePath.FullName, SaveFormat.Doc);
		}

		private void initialize(string htmlText)
		{
			this._htmlText = htmlText;
		}

		private string _htmlText;
        private FileInfo _htmlFilePath;
	}
}
