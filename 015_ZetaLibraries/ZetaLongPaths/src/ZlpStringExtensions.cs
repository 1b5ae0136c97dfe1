/*
 * Ordinal, case-insensitive string comparisons; EqualsNoCase and CompareNoCase accept null on
 * either side, while the three search helpers return false whenever either string is null.
 */
using System;

namespace ZetaLongPaths
{
    public static class ZlpStringExtensions
    {
        public static bool EqualsNoCase(this string s, string other) => string.Equals(s, other, StringComparison.OrdinalIgnoreCase);

        public static int CompareNoCase(this string s, string other) => string.Compare(s, other, StringComparison.OrdinalIgnoreCase);

        public static bool StartsWithNoCase(this string s, string value) => s != null && value != null && s.StartsWith(value, StringComparison.OrdinalIgnoreCase);

        public static bool EndsWithNoCase(this string s, string value) => s != null && value != null && s.EndsWith(value, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// An empty value is found at index 0, so for a non-null string it always counts as
        /// contained.
        /// </summary>
        public static bool ContainsNoCase(this string s, string value) => s != null && value != null && s.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
