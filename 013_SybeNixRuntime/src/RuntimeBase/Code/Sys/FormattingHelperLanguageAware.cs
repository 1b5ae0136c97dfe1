namespace SybeNix.RuntimeBase.Code.Sys
{
    using System;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Dates as the user reads them, in the program's language.
    /// </summary>
    public static class FormattingHelperLanguageAware
    {
        /// <summary>
        /// How long ago the date was ("5 minutes ago", "yesterday", ...); dates a month or more
        /// ago, and dates in the future, are shown as the date itself, with the time when asked.
        /// </summary>
        public static string FormatAgo(this DateTime date, bool includeTime)
        {
            var span = DateTime.Now - date;
            if (span < TimeSpan.Zero || span.TotalDays >= 30)
            {
                return includeTime ? date.ToString("g") : date.ToShortDateString();
            }

            if (span.TotalMinutes < 1)
            {
                return Resources.FormattingHelperLanguageAware_FormatAgo_JustNow;
            }

            if (span.TotalHours < 1)
            {
                return format(Resources.FormattingHelperLanguageAware_FormatAgo_OneMinute, Resources.FormattingHelperLanguageAware_FormatAgo_Minutes, (int)span.TotalMinutes);
            }

            if (span.TotalDays < 1)
            {
                return format(Resources.FormattingHelperLanguageAware_FormatAgo_OneHour, Resources.FormattingHelperLanguageAware_FormatAgo_Hours, (int)span.TotalHours);
            }

            return format(Resources.FormattingHelperLanguageAware_FormatAgo_Yesterday, Resources.FormattingHelperLanguageAware_FormatAgo_Days, (int)span.TotalDays);
        }

        private static string format(string one, string many, int count)
        {
            return count == 1 ? one : string.Format(many, count);
        }
    }
}
