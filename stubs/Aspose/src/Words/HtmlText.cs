// Part of the Aspose.Words stand-in, for HTML import: the text of an HTML fragment, line by line.
using System.Net;
using System.Text.RegularExpressions;

namespace Aspose.Words
{
    internal static class HtmlText
    {
        public static string ToPlainText(string html)
        {
            var text = Regex.Replace(html ?? string.Empty, @"<(script|style|head)\b.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<(br|/p|/div|/tr|/li|/h\d|/title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            return Regex.Replace(WebUtility.HtmlDecode(text), @" *\n *", "\n").Trim();
        }
    }
}
