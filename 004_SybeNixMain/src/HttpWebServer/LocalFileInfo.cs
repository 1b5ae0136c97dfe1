/*
 * Records a local file path registered under a key, with its sender's hash code and extra headers.
 */
using System.Collections.Generic;


namespace SybeNix.Main.HttpWebServer
{
	internal class LocalFileInfo
	{
		public int SenderHashCode { get; set; }
		public string Key { get; set; }
		public string LocalFilePath { get; set; }
		public Dictionary<string, string> AdditionalHeaders { get; set; }
	}
}
