// Stand-in for DevExpress Utils: a display format (type and format string) that turns a value into text.
using System;

namespace DevExpress.Utils {
    public class FormatInfo {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value) {
            if (value == null || value is DBNull) return string.Empty;
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString)) {
                if (value is IFormattable f && !FormatString.Contains("{")) return f.ToString(FormatString, Format);
                return string.Format(Format, FormatString, value);
            }
            return Convert.ToString(value);
        }
    }
}
