/*
 * String helpers that detect HTML by tag or entity patterns, strip tags, decode entities, and turn
 * markup into readable plain text or a body excerpt. ConvertHtmlToPlainText chains the others:
 * break tags become newlines, tags and script/style/head blocks are removed, entities are decoded,
 * and the whitespace is tidied.
 */
namespace SybeNix.Runtime.Code.Helper
{
    using System.Net;
    using System.Text.RegularExpressions;

    public static class SybeNixHtmlHelper
    {
        /// <summary>
        /// A tag must start with '&lt;' followed by a letter, '!', '/' or '?', so text like '3 &lt;
        /// 4' is not treated as a tag.
        /// </summary>
        private static readonly Regex TagRegex = new Regex(@"<[a-zA-Z!/?][^>]*>", RegexOptions.Compiled);
        private static readonly Regex BreakRegex = new Regex(@"<br\s*/?>|</(p|div|li|tr|h[1-6])\s*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex BodyRegex = new Regex(@"<body[^>]*>(.*?)(</body>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// Removes whole script, style and head elements together with their content; the
        /// backreference requires a closing tag with the same name.
        /// </summary>
        private static readonly Regex ScriptRegex = new Regex(@"<(script|style|head)[^>]*>.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

        public static bool DoesContainHtml(this string text)
        {
            return !string.IsNullOrEmpty(text) && (TagRegex.IsMatch(text) || Regex.IsMatch(text, @"&(#\d+|#x[0-9a-fA-F]+|[a-zA-Z]+);"));
        }

        public static string StripHtmlTags(string html)
        {
            // Whole elements are removed before the tags, so script and style contents never
            // survive as text.
            return string.IsNullOrEmpty(html) ? html : TagRegex.Replace(ScriptRegex.Replace(html, string.Empty), string.Empty);
        }

        public static string CleanupHtmlEntities(string text)
        {
            return string.IsNullOrEmpty(text) ? text : WebUtility.HtmlDecode(text).Replace('\u00a0', ' ');
        }

        /// <summary>
        /// The text a reader sees: line breaks where paragraphs, breaks and list items end, no tags,
        /// entities decoded, no more than one empty line in a row. Plain text stays as it is.
        /// </summary>
        public static string ConvertHtmlToPlainText(string html)
        {
            if (!DoesContainHtml(html))
            {
                return html;
            }

            // Source newlines become spaces first, so only the markup decides where lines break,
            // e.g. 'a\n<p>b</p>c' becomes 'a <p>b\nc' and then, without tags, 'a b\nc'.
            var text = BreakRegex.Replace(Regex.Replace(html, @"\r?\n", " "), "\n");
            text = CleanupHtmlEntities(StripHtmlTags(text));
            text = Regex.Replace(text, @"[ \t]*\n[ \t]*", "\n");
            // Runs of three or more newlines shrink to one empty line, and the result uses \r\n
            // line ends.
            return Regex.Replace(text, @"\n{3,}", "\n\n").Trim().Replace("\n", "\r\n");
        }

        /// <summary>
        /// True when the HTML shows nothing: no text and no image.
        /// </summary>
        public static bool IsHtmlEmpty(this string html)
        {
            // The image check keeps HTML whose only content is a picture from counting as empty.
            return string.IsNullOrWhiteSpace(ConvertHtmlToPlainText(html)) &&
                   (html == null || !Regex.IsMatch(html, @"<img\b", RegexOptions.IgnoreCase));
        }

        public static string GetHtmlExcerpt(string html, HtmlExcerptOptions options)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }

            var body = BodyRegex.Match(html);
            // Without a body tag the whole input is used; the body pattern also accepts a body
            // that is never closed, up to the end of the text.
            var excerpt = ScriptRegex.Replace(body.Success ? body.Groups[1].Value : html, string.Empty).Trim();
            if (options == HtmlExcerptOptions.TrimLineFeedsRepairBrokenTags)
            {
                excerpt = Regex.Replace(excerpt, @"\s*[\r\n]+\s*", " ");
                // A tag cut off at the end is dropped along with the space before it, e.g. 'text
                // <a hr' becomes 'text'.
                int open = excerpt.LastIndexOf('<');
                if (open >= 0 && excerpt.IndexOf('>', open) < 0)
                {
                    excerpt = excerpt.Substring(0, open).TrimEnd();
                }
            }

            return excerpt;
        }
    }
}
