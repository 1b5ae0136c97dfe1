/*
 * Converts HTML to PDF with Aspose.Words. The HTML comes from a file or from bytes downloaded from
 * a URL, and the result replaces any file already at the destination. If both sources were set,
 * the file is used.
 */
using System;
using System.IO;
using System.Net;
using Aspose.Words;
using ZetaLongPaths;

namespace SybeNix.Main.HtmlConverter
{
	/// <summary>
	/// Converts an HTML file or the page at a URL to a PDF file.
	/// </summary>
	public sealed class HtmlToPdfHiqConverter : IHtmlConverter
	{
		private ZlpFileInfo _htmlFilePath;
		private Uri _htmlUrl;

		public void SetHtmlText(ZlpFileInfo htmlFilePath)
		{
			this._htmlFilePath = htmlFilePath;
		}

		public void SetHtmlText(Uri url)
		{
			this._htmlUrl = url;
		}

		public void ConvertToFile(ZlpFileInfo destinationFilePath)
		{
			if (destinationFilePath.Exists)
				ZlpSafeFileOperations.SafeDeleteFile(destinationFilePath.FullName);

			Document doc;
			if (_htmlFilePath != null)
			{
				doc = new Document(_htmlFilePath.FullName);
			}
			else if (_htmlUrl != null)
			{
				using (var wc = new WebClient())
				using (var dataStream = new MemoryStream(wc.DownloadData(_htmlUrl)))
				{
					doc = new Document(dataStream);
				}
			}
			else
			{
				// Reached when neither SetHtmlText overload was given a non-null value.
				throw new Exception("Unknown way to generate PDF from HTML.");
			}
			doc.Save(destinationFilePath.FullName, SaveFormat.Pdf);
		}
	}
}
