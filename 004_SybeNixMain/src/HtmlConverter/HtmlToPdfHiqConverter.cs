using System;
using ZetaLongPaths;

namespace SybeNix.Main.HtmlConverter
{
	/// <summary>
	/// Only stores its input; this class has no conversion method.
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
	}
}
