/*
 * Pairs an absolute URL with the local file path it stands for.
 */
namespace SybeNix.Main.HttpWebServer
{
	internal class UrlMapInfo
	{
		public string AbsoluteUrl { get; set; }
		public string LocalFilePath { get; set; }
	}
}
