using System;
using System.Net;

namespace Ralvenor.VoyagerLibrary.Tools
{
    public static class HtmlHelper
    {
        /// <summary>
        /// Plain text as HTML that keeps its line breaks: "a &lt; b\nc" gives "a &amp;lt; b&lt;br /&gt;c".
        /// </summary>
        public static string FormatMultiLine(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return WebUtility.HtmlEncode(text.Replace("\r\n", "\n").Replace('\r', '\n')).Replace("\n", "<br />" + Environment.NewLine);
        }
    }
}
