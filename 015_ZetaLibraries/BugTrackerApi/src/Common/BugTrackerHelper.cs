namespace BugTrackerApi.Common
{
    /// <summary>
    /// A value picked from a tracker list is kept as "Name [Value]": readable in the settings and
    /// still carrying the value the tracker takes.
    /// </summary>
    public static class BugTrackerHelper
    {
        public struct SplitPair
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Returns null where both are empty, the one given where the other is empty or equal.
        /// </summary>
        public static string CombineAdvancedSettingValue(string name, string value)
        {
            name = name?.Trim();
            value = value?.Trim();
            if (string.IsNullOrEmpty(value) || value == name)
            {
                return string.IsNullOrEmpty(name) ? null : name;
            }
            return string.IsNullOrEmpty(name) ? value : name + " [" + value + "]";
        }

        /// <summary>
        /// Text without a trailing "[Value]" is both key and value.
        /// </summary>
        public static SplitPair SplitValue(string text)
        {
            text = (text ?? string.Empty).Trim();
            var open = text.LastIndexOf(" [", System.StringComparison.Ordinal);
            if (open > 0 && text.EndsWith("]") && open + 2 < text.Length - 1)
            {
                return new SplitPair
                {
                    Key = text.Substring(0, open).Trim(),
                    Value = text.Substring(open + 2, text.Length - open - 3).Trim()
                };
            }
            return new SplitPair { Key = text, Value = text };
        }

        public static string CleanupValue(string text)
        {
            return text == null ? null : SplitValue(text).Value;
        }
    }
}
