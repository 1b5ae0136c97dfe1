/*
 * Static string utilities: enum descriptions, a Base64 round trip of objects through
 * BinaryFormatter, pass-through calls to CryptoHelper, checking of e-mail address lists, regex
 * escaping and readable file sizes. SerializeToString and DeserializeFromString must stay exact
 * inverses, because PersistentXmlFilePairStorage writes with one and reads with the other.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Ralvenor.VoyagerLibrary.Common;

namespace Ralvenor.VoyagerLibrary.Tools
{
    public static class StringHelper
    {
        /// <summary>
        /// The text of the value's Description attribute (localized where the attribute is); else
        /// the value's name, or an empty string when fallbackToName is false.
        /// </summary>
        public static string GetEnumDescription(this Enum value, bool fallbackToName = true)
        {
            if (value == null) return string.Empty;
            // A combined flags value or an undefined number such as (MyEnum)7 has no field of that
            // name, so field is null and the fallback applies.
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            if (attribute != null) return attribute.Description;
            return fallbackToName ? value.ToString() : string.Empty;
        }

        /// <summary>
        /// Any serializable object (string arrays, XML strings, ...) as one Base64 string.
        /// </summary>
        public static string SerializeToString(object value)
        {
            if (value == null) return null;
            using (var stream = new MemoryStream())
            {
                // The whole object graph is written, so every type in it must be serializable or
                // Serialize throws.
                new BinaryFormatter().Serialize(stream, value);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static object DeserializeFromString(this string text, bool ignoreErrors = false)
        {
            // Null or empty text gives null without touching the formatter.
            if (string.IsNullOrEmpty(text)) return null;
            try
            {
                using (var stream = new MemoryStream(Convert.FromBase64String(text)))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception x) when (ignoreErrors && (x is FormatException || x is SerializationException))
            {
                // Only bad Base64 (FormatException) and unreadable payloads
                // (SerializationException) are swallowed, and only when ignoreErrors is true;
                // every other exception propagates.
                return null;
            }
        }

        public static string EncryptString(string text) => CryptoHelper.Encrypt(text);

        /// <summary>
        /// With throwOnError false, text that is not encrypted gives an empty string.
        /// </summary>
        public static string DecryptString(string text, bool throwOnError = false)
        {
            try
            {
                return CryptoHelper.Decrypt(text);
            }
            catch (Exception x) when (!throwOnError && (x is FormatException || x is CryptographicException))
            {
                // Only format and cryptographic errors become an empty string; with throwOnError
                // true they propagate.
                return string.Empty;
            }
        }

        private static readonly Regex eMailAddress = new Regex(@"^[^@\s<>,;]+@[^@\s<>,;]+\.[^@\s<>,;.]+$");

        public static bool IsValidEMailAddress(string text)
        {
            var addresses = SplitEMailAddresses(text, true);
            return addresses.Length > 0 && addresses.All(a => eMailAddress.IsMatch(a));
        }

        /// <summary>
        /// Splits a list of addresses at ',' and ';': "a@x.de; b@y.de" gives the two addresses.
        /// </summary>
        public static string[] SplitEMailAddresses(this string text, bool removeEmptyEntries) =>
            (text ?? string.Empty).Split(',', ';').Select(a => a.Trim())
                .Where(a => !removeEmptyEntries || a.Length > 0).ToArray();

        public static string EscapeRXPattern(string text) => Regex.Escape(text ?? string.Empty);

        /// <summary>
        /// 512 gives "512 Bytes", 1536 gives "1.5 KB".
        /// </summary>
        public static string FormatFileSize(long size)
        {
            string[] units = { "Bytes", "KB", "MB", "GB", "TB" };
            double value = size;
            var unit = 0;
            // Divides by 1024 until the value drops below 1024 or reaches TB; for example
            // 5,000,000 gives 4882.8, then 4.77, shown as "4.8 MB". Math.Abs lets -2048 give "-2
            // KB".
            while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            // Bytes show the exact integer, and larger units keep at most one decimal in the
            // current culture, so under German settings the separator is a comma.
            return unit == 0
                ? string.Format(CultureInfo.CurrentCulture, "{0} {1}", size, units[0])
                : string.Format(CultureInfo.CurrentCulture, "{0:0.#} {1}", value, units[unit]);
        }
    }
}
