/*
 * Both values are stored as plain keys in the item's dynamic settings: AllowAll as a bool and the
 * names as one newline-joined string. Setters and Revert change only the item's own settings,
 * while getters walk the ParentDynamicSettingsProvider chain through lookUp.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments
{
    using Ralvenor.VoyagerLibrary.Common;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Keeps the allowed environments of an IAllowedEnvironmentsProvider in its dynamic settings and
    /// reads them up the chain of its parents, up to the first one that sets them.
    /// </summary>
    internal static class AllowedEnvironmentsSettings
    {
        private const string AllowAllKey = "AllowedEnvironments-AllowAll";
        private const string NamesKey = "AllowedEnvironments-Names";

        /// <summary>
        /// Where no item in the chain sets the flag, all environments are allowed.
        /// </summary>
        public static bool GetAllowAll(IDynamicSettingsProvider item) => ConvertHelper.ToBoolean(lookUp(item, AllowAllKey), true);

        public static void SetAllowAll(IDynamicSettingsProvider item, bool value) => item.DynamicSettings[AllowAllKey] = value;

        public static string[] GetNames(IDynamicSettingsProvider item)
        {
            var value = lookUp(item, NamesKey) as string;
            // An unset or empty value gives an empty array, not a one-item array holding an empty
            // string.
            return string.IsNullOrEmpty(value) ? new string[0] : value.Split('\n');
        }

        public static void SetNames(IDynamicSettingsProvider item, string[] names) =>
            item.DynamicSettings[NamesKey] = string.Join("\n", names ?? new string[0]);

        public static void Revert(IDynamicSettingsProvider item)
        {
            item.DynamicSettings.DeleteValue(AllowAllKey);
            item.DynamicSettings.DeleteValue(NamesKey);
        }

        private static object lookUp(IDynamicSettingsProvider item, string key)
        {
            // The walk stops at the first item that is null or not an allowed-environments
            // provider. For example, a plan with no value of its own under a container whose
            // AllowAll is false reads false. A names string that is set but empty still counts as
            // set and ends the walk.
            for (var current = item; current is IAllowedEnvironmentsProvider; current = current.ParentDynamicSettingsProvider)
            {
                var value = current.DynamicSettings[key];
                if (value != null)
                    return value;
            }
            return null;
        }
    }
}
