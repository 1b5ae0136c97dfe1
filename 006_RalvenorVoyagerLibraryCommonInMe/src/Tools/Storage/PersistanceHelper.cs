using Ralvenor.VoyagerLibrary.Tools;

namespace Ralvenor.VoyagerLibrary.Tools.Storage
{
    /// <summary>
    /// Saves and restores named values, in the given storage or else in <see cref="Storage"/>.
    /// </summary>
    public static class PersistanceHelper
    {
        public static IPersistentPairStorage Storage { get; set; }

        public static void SaveValue(string key, object value) => SaveValue(Storage, key, value);

        public static void SaveValue(IPersistentPairStorage storage, string key, object value)
        {
            (storage ?? Storage)?.PersistValue(key, value);
        }

        public static object RestoreValue(string key) => RestoreValue(Storage, key, null);

        public static object RestoreValue(string key, object defaultValue) => RestoreValue(Storage, key, defaultValue);

        public static object RestoreValue(IPersistentPairStorage storage, string key) => RestoreValue(storage, key, null);

        /// <summary>
        /// The stored value, or defaultValue when nothing is stored under key.
        /// </summary>
        public static object RestoreValue(IPersistentPairStorage storage, string key, object defaultValue) =>
            (storage ?? Storage)?.RetrieveValue(key) ?? defaultValue;

        /// <summary>
        /// Stores any serializable value (e.g. a string array) as one string.
        /// </summary>
        public static void SerializeValue(IPersistentPairStorage storage, string key, object value) =>
            SaveValue(storage, key, value == null ? null : StringHelper.SerializeToString(value));

        public static object DeserializeValue(IPersistentPairStorage storage, string key) =>
            StringHelper.DeserializeFromString(RestoreValue(storage, key) as string, true);
    }
}
