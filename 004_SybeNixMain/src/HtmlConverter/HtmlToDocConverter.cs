// A simple class converting temporary HTML files to DOC files.

using System;
using System.IO;
using System.Net;
using Aspose.Words;
using ZetaLongPaths;

namespace SybeNix.Main.HtmlConverter
{
	/// <summary>
	/// An implementation of conversion of HTML files to DOC files.
	/// </summary>
	public sealed class HtmlToDocConverter : IHtmlConverter
	{
		private ZlpFileInfo _htmlFilePath;
		private Uri _htmlUrl;

		/// <summary>
		/// Nastaví uložený HTML text.
		/// </summary>
		/// <param name="htmlFilePath">Cesta k souboru s HTML textem.</param>
		public void SetHtmlText(ZlpFileInfo htmlFilePath)
		{
			_htmlFilePath = htmlFilePath;
		}

		public void SetHtmlText(Uri url)
		{
			this._htmlUrl = url;
		}

		public void ConvertToFile(ZlpFileInfo destinationFilePath)
		{
			// The destination is deleted first so a failed conversion leaves no stale output
			// behind.
			if (destinationFilePath.Exists)
				ZlpSafeFileOperations.SafeDeleteFile(destinationFilePath.FullName);

			// When both sources are set, the local file takes precedence over the URL.
			if (_htmlFilePath != null)
			{
				// aspose.words implementation
				Document doc = new Document(_htmlFilePath.FullName);
				// The output is DOCX, whatever extension the destination path has.
				doc.Save(destinationFilePath.FullName, SaveFormat.Docx);
			}
			else if (_htmlUrl != null)
			{
				WebClient wc = new WebClient();
				// The whole page is downloaded into memory before parsing; the WebClient is never
				// disposed.
				byte[] htmlBytes = wc.DownloadData(_htmlUrl);
				using (MemoryStream dataStream = new MemoryStream(htmlBytes))
				{
					Document doc = new Document(dataStream);
					doc.Save(destinationFilePath.FullName, SaveFormat.Docx);
				}
			}
			else
			{
				// Thrown when neither SetHtmlText overload was called before conversion.
				throw new Exception("Unknown way to generate DOC from HTML.");
			}
		}
	}
}
