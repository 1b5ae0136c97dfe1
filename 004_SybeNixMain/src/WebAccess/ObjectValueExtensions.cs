/*
 * Helpers that treat a collection of ObjectValue key/value pairs like a case-insensitive
 * dictionary. Keys are matched with EqualsNoCase, and the first match wins when keys repeat. The
 * file also has a readable dump for logging and a shallow copy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZetaLongPaths;
using SybeNix.Main.MiscHelper;

namespace SybeNix.Main.WebAccess
{
    public static class ObjectValueExtensions
    {
        public static string Dump(this ICollection<ObjectValue> values)
        {
            var builder = new StringBuilder();

            if (values == null)
            {
                builder.AppendLine("(NULL)");
            }
            else
            {
                builder.AppendLine($"{values.Count} values.");
                for (var i = 0; i < values.Count; i++)
                {
                    // Skip(i) is used because ICollection has no indexer. Null entries print as
                    // empty quotes.
                    var val = values.Skip(i).FirstOrDefault();
                    builder.AppendLine($"[{i + 1}.] '{val?.Key}' = '{val?.Value}' (type '{val?.Value?.GetType()}').");
                }
            }
            // Trim drops the final line break added by AppendLine.
            return builder.ToString().Trim();
        }

        /// <summary>
        /// Returns null for a null collection, an empty key, a missing key, or a key whose stored
        /// value is null.
        /// </summary>
        public static object GetValue(this ICollection<ObjectValue> values, string key)
        {
            if ((values == null) || string.IsNullOrEmpty(key))
            {
                return null;
            }

            var value = values.FirstOrDefault(v => v.Key.EqualsNoCase(key));
            return value?.Value;
        }

        /// <summary>
        /// Same lookup as GetValue, but casts the found value to T. A null collection or empty key
        /// gives default(T).
        /// </summary>
        public static T GetValue<T>(this ICollection<ObjectValue> values, string key)
        {
            if ((values == null) || string.IsNullOrEmpty(key))
            {
                return default(T);
            }

            var value = values.FirstOrDefault(v => v.Key.EqualsNoCase(key));
            return (T) value?.Value;
        }

        /// <summary>
        /// No null checks are made here, unlike GetValue. An existing entry is updated in place,
        /// otherwise a new pair is appended, so the collection must allow Add.
        /// </summary>
        public static void SetValue(this ICollection<ObjectValue> values, string key, object value)
        {
            var existingValue = values.FirstOrDefault(v => v.Key.EqualsNoCase(key));
            if (existingValue == null)
            {
                values.Add(new ObjectValue {Key = key, Value = value});
            }
            else
            {
                existingValue.Value = value;
            }
        }

        /// <summary>
        /// Returns a materialized array of new ObjectValue objects. Each Value reference is shared
        /// with the source, not copied. Null input gives null, and null elements stay null.
        /// </summary>
        public static IEnumerable<ObjectValue> DoClone(this IEnumerable<ObjectValue> value)
        {
            return value?.Select(v => doClone(v)).ToArray();
        }

        private static ObjectValue doClone(this ObjectValue value)
        {
            return value == null ? null : new ObjectValue {Key = value.Key, Value = value.Value};
        }
    }
}
