/*
 * Each converter first returns the fallback for null and DBNull, then handles the value's own
 * type. Strings are trimmed and parsed with the invariant culture. Other objects go to
 * System.Convert, whose format and cast errors (and, for integers, overflow errors) become the
 * fallback.
 */
using System;
using System.Globalization;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// Converts stored or loosely typed values (settings, data rows, text boxes), giving the
    /// fallback for null, DBNull and values that do not convert.
    /// </summary>
    public static class ConvertHelper
    {
        private static bool isEmpty(object o) => o == null || o is DBNull;

        /// <summary>
        /// The object as T, or null when it is no T.
        /// </summary>
        public static T As<T>(this object o)
            where T : class
        {
            return o as T;
        }

        public static string ToString(object o, string fallback = null)
        {
            if (isEmpty(o)) return fallback;
            // IFormattable values are written with the invariant culture, so 1.5 gives "1.5"
            // whatever the user's culture.
            return o is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : o.ToString();
        }

        public static int ToInt32(object o, int fallback = 0)
        {
            if (isEmpty(o)) return fallback;
            if (o is string s)
            {
                s = s.Trim();
                // Example: "2.5" fails as an integer but parses as a double and rounds to 2,
                // because Math.Round rounds halves to even ("3.5" gives 4); "3000000000" is out of
                // range and gives the fallback.
                if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) return i;
                return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) && d >= int.MinValue && d <= int.MaxValue
                    ? (int)Math.Round(d)
                    : fallback;
            }
            try
            {
                return Convert.ToInt32(o, CultureInfo.InvariantCulture);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException)
            {
                return fallback;
            }
        }

        /// <summary>
        /// Null gives false, because the trimmed text stays null and TryParse rejects it.
        /// </summary>
        public static bool IsInt32(string s) => int.TryParse(s?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _);

        public static bool IsInteger(string s) => IsInt32(s);

        /// <summary>
        /// Reads "true"/"false", "1"/"0", "yes"/"no" and numbers (non-zero is true).
        /// </summary>
        public static bool ToBoolean(object o, bool fallback = false)
        {
            if (isEmpty(o)) return fallback;
            if (o is bool b) return b;
            if (o is string s)
            {
                s = s.Trim();
                // bool.TryParse ignores case, and "1" and "0" fall through to the number test
                // below; "0.0" gives false and "2" gives true.
                if (bool.TryParse(s, out b)) return b;
                if (s.Equals("yes", StringComparison.OrdinalIgnoreCase)) return true;
                if (s.Equals("no", StringComparison.OrdinalIgnoreCase)) return false;
                return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d != 0 : fallback;
            }
            try
            {
                // Numbers convert with non-zero as true; types Convert cannot treat as boolean
                // give the fallback.
                return Convert.ToBoolean(o, CultureInfo.InvariantCulture);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException)
            {
                return fallback;
            }
        }

        /// <summary>
        /// Allows thousands separators, so "1,234.5" gives 1234.5.
        /// </summary>
        public static double ToDouble(object o, double fallback = 0) => toDouble(o, NumberStyles.Float | NumberStyles.AllowThousands, fallback);

        /// <summary>
        /// The fallback here is always 0.
        /// </summary>
        public static double ToDouble(object o, NumberStyles styles) => toDouble(o, styles, 0);

        private static double toDouble(object o, NumberStyles styles, double fallback)
        {
            if (isEmpty(o)) return fallback;
            if (o is string s)
                return double.TryParse(s.Trim(), styles, CultureInfo.InvariantCulture, out var d) ? d : fallback;
            try
            {
                return Convert.ToDouble(o, CultureInfo.InvariantCulture);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException)
            {
                return fallback;
            }
        }

        public static DateTime ToDateTime(object o) => ToDateTime(o, DateTime.MinValue);

        public static DateTime ToDateTime(object o, DateTime fallback)
        {
            if (isEmpty(o)) return fallback;
            if (o is DateTime dt) return dt;
            if (o is string s)
                return DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out dt) ||
                       DateTime.TryParse(s.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                    ? dt
                    : fallback;
            try
            {
                return Convert.ToDateTime(o, CultureInfo.InvariantCulture);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException)
            {
                return fallback;
            }
        }

        /// <summary>
        /// Reads "h:mm[:ss]" text, and numbers as days (as spreadsheets keep durations).
        /// </summary>
        public static TimeSpan ToTimeSpan(object o)
        {
            if (isEmpty(o)) return TimeSpan.Zero;
            if (o is TimeSpan ts) return ts;
            // Only the time of day of a DateTime is kept.
            if (o is DateTime dt) return dt.TimeOfDay;
            if (o is string s)
            {
                s = s.Trim();
                // The number test runs before the time-span parse: "1.5" gives 36 hours, while
                // "1:30" is not a number and gives an hour and a half.
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var days)) return TimeSpan.FromDays(days);
                return TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out ts) ? ts : TimeSpan.Zero;
            }
            return TimeSpan.FromDays(ToDouble(o));
        }
    }
}
