/*
 * ReadField does the conversion; the other readers fix its type and default, and WriteField is its
 * counterpart for parameter values.
 */
namespace Ralvenor.VoyagerLibrary.Data
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Converts between database field values and .NET values: a NULL field reads as the given
    /// default, a null value is written as DBNull.
    /// </summary>
    public static class DBHelper
    {
        public static T ReadField<T>(object value, T defaultValue)
        {
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }

            // A value already of type T is returned unchanged.
            if (value is T typed)
            {
                return typed;
            }

            // For a Nullable type the underlying type is the target, e.g. a long field read as
            // int?.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum)
            {
                // Text is parsed as an enum name ignoring case, a number as its value, e.g.
                // "active" or 2.
                return value is string name
                    ? (T)Enum.Parse(type, name, true)
                    : (T)Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }

            if (type == typeof(Guid))
            {
                // A byte array must hold exactly 16 bytes; other values are parsed from their
                // text.
                return (T)(object)(value is byte[] bytes ? new Guid(bytes) : new Guid(value.ToString()));
            }

            // Throws when the value cannot be converted, e.g. the text "abc" read as int.
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public static string ReadFieldString(this object value)
        {
            return ReadField(value, string.Empty);
        }

        public static string ReadFieldString(this object value, string defaultValue)
        {
            return ReadField(value, defaultValue);
        }

        public static int ReadFieldInteger(object value)
        {
            return ReadField(value, 0);
        }

        public static object WriteField(object value)
        {
            return value ?? DBNull.Value;
        }
    }
}
