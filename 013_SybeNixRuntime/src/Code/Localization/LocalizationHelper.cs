namespace SybeNix.Runtime.Code.Localization
{
    using System;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Reads a string by its key from a generated resources class (its static ResourceManager).
    /// </summary>
    public static class LocalizationHelper
    {
        /// <summary>
        /// The key itself when the class or the key is not there, so a missing text shows its key.
        /// </summary>
        public static string GetString(Type resourcesType, string resourceKey)
        {
            var property = resourcesType?.GetProperty("ResourceManager",
                BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            var manager = property?.GetValue(null, null) as ResourceManager;
            return manager?.GetString(resourceKey) ?? resourceKey;
        }
    }
}
