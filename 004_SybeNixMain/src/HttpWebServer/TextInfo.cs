/*
 * Holds HTML registered under a key, with its sender's hash code and extra headers.
 */
using System.Collections.Generic;


namespace SybeNix.Main.HttpWebServer
{
	internal class TextInfo
	{
		public int SenderHashCode { get; set; }
		public string Key { get; set; }
		public string Html { get; set; }
		public Dictionary<string, string> AdditionalHeaders { get; set; }
	}
}
