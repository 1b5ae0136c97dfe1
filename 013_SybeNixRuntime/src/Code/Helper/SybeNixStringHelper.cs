namespace SybeNix.Runtime.Code.Helper
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class SybeNixStringHelper
    {
        private static readonly Regex UrlRegex = new Regex(
            @"(?<![""'=>/\w])((?:https?|ftp)://[^\s<>""']+|www\.[^\s<>""']+)(?![^<]*</a>)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Equal when only case, surrounding white space, or null against empty differ.
        /// </summary>
        public static bool IsEqualLazy(string a, string b)
        {
            return string.Equals((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// A duration as hours and minutes, e.g. "2:05 h", or "45 min" below an hour.
        /// </summary>
        public static string FormatTimeSpan(TimeSpan span)
        {
            return span.TotalHours >= 1
                ? string.Format("{0}:{1:00} h", (int)span.TotalHours, span.Minutes)
                : string.Format("{0} min", (int)Math.Round(span.TotalMinutes));
        }

        /// <summary>
        /// The text cut to at most the given length, ending in "..." where it was cut.
        /// </summary>
        public static string MakeMaxLength(this string text, int maxLength)
        {
            if (text == null || text.Length <= maxLength)
            {
                return text;
            }

            return maxLength <= 3 ? text.Substring(0, maxLength) : text.Substring(0, maxLength - 3) + "...";
        }

        /// <summary>
        /// Turns the plain web addresses of a text into HTML links; addresses already in a link stay.
        /// </summary>
        public static string DetectAndFormatUrlsInString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return UrlRegex.Replace(text, m =>
            {
                var url = m.Value.TrimEnd('.', ',', ';', ':', ')', '!', '?');
                var href = url.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + url : url;
                return string.Format("<a href=\"{0}\">{1}</a>{2}", href, url, m.Value.Substring(url.Length));
            });
        }

        /// <summary>
        /// The groups of a match that matched, the whole match first.
        /// </summary>
        public static Group[] GetEffectiveMatchGroups(Match match)
        {
            return match.Groups.Cast<Group>().Where(g => g.Success).ToArray();
        }
    }
}
