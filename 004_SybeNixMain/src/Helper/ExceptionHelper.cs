/*
 * Turns an exception into display text: wrapper exceptions are peeled off first, each #data(key)
 * placeholder in the message is replaced by that key's entry in the exception's Data dictionary,
 * and literal escape sequences then become real line breaks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ZetaLongPaths;
// ReSharper disable LocalizableElement
// ReSharper disable StringLiteralTypo

#pragma warning disable 1591

namespace SybeNix.Main.Helper
{
    public static class ExceptionHelper
    {
        /// <summary>
        /// Matches #data(key) or #data('key'), allowing spaces inside the parentheses; group 1
        /// captures the key without its quotes.
        /// </summary>
        const string SearchPattern = @"#data\(\s*\'?([^'\)]+)\'?\s*\)";
        static readonly Regex Rx = new Regex(SearchPattern, RegexOptions.Compiled);

        static Exception getEffectiveException(Exception x)
        {
            Exception result = x;
            while (
                (result is TargetInvocationException || result is ZlpSimpleFileAccessProtectorException)
                && result.InnerException != null)
                result = result.InnerException;
            return result;
        }

        public static string GetTextWithReplacedDataValues(Exception x)
        {
            x = getEffectiveException(x);
            var result = x.Message;

            if (result.Contains("#data"))
                foreach (Match match in Rx.Matches(result))
                {
                    var effective = GetEffectiveMatchGroups(match);
                    var dataIndex = effective[1].Value;

                    // A missing or null Data entry yields an empty string; for the message "Cannot
                    // open #data('path')" with Data["path"] = "a.txt", the result is "Cannot open
                    // a.txt".
                    var replaceValue = x.Data[dataIndex] == null ? "" : x.Data[dataIndex].ToString();
                    result = result.Replace(match.Value, replaceValue);
                }

            return expandReturns(result);
        }

        static string expandReturns(string result)
        {
            if (String.IsNullOrEmpty(result))
                return result;

            // These are the two-character text sequences backslash-r and backslash-n, not control
            // characters; \r\n and \r collapse to \n first, so each pair becomes one
            // Environment.NewLine.
            return result
                .Replace(@"\r\n", @"\n")
                .Replace(@"\r", @"\n")
                .Replace(@"\n",Environment.NewLine);
        }

        static System.Collections.Generic.List<System.Text.RegularExpressions.Group> GetEffectiveMatchGroups(System.Text.RegularExpressions.Match match)
        {
            var result = new System.Collections.Generic.List<System.Text.RegularExpressions.Group>();
            if (match != null && match.Success)
                result.AddRange(match.Groups.Cast<System.Text.RegularExpressions.Group>().Where(group => group.Success));

            return result;
        }
    }
}
