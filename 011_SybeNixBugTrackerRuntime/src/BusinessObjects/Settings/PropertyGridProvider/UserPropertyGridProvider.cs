/*
 * Holds per-user bug tracker credentials in the settings provider's DynamicSettings. There are two
 * pairs: a web service user name and password, and an author user name and password. Passwords are
 * stored encrypted: setters encrypt through CryptoHelper and getters decrypt through
 * PasswordHelper.SafeDecryptPassword. The lookup methods decide which credentials to use. When a
 * flag in the root settings is set, they cast Settings to User and return its SamName and
 * Password. Otherwise they return the stored values. One flag governs the author pair and another
 * the web service pair, whose lookups override the base class.
 */
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.BugTrackerRuntime.Properties;
using Ralvenor.VoyagerLibrary;
using SybeNix.Runtime.Code.Helper;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using System.ComponentModel;

namespace SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider
{ 
    public class UserPropertyGridProvider : BugTrackerPropertyGridProviderBase
    {
        public UserPropertyGridProvider(IBugTrackerModuleBase module, IDynamicSettingsProvider settings) : base (module, settings) { }

        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_WebService_Category", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_BugTrackerUserName_Description", typeof(Resources))]
        [DefaultValue("")]
        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_BugTrackerUserName_DisplayName", typeof(Resources))]
        public string BugTrackerUserName
        {
            // The "as string" cast returns null when the stored object is missing or not a string.
            get { return Settings.DynamicSettings[SettingsKeyUserName] as string; }
            set { Settings.DynamicSettings[SettingsKeyUserName] = value; }
        }


        [DefaultValue("")]
        [PasswordPropertyText(true)]
        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_WebService_Category", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_BugTrackerPassword_DisplayName", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_BugTrackerPassword_Description", typeof(Resources))]
        public string BugTrackerPassword
        {
            // The store holds only the encrypted form, and every read decrypts it again.
            get { return PasswordHelper.SafeDecryptPassword(Settings.DynamicSettings[SettingsKeyPassword] as string); }
            set { Settings.DynamicSettings[SettingsKeyPassword] = CryptoHelper.Encrypt(value); }
        }

        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_BugTrackerAuthorUserName_DisplayName", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_BugTrackerAuthorUserName_Description", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_General_Category", typeof(Resources))]
        [DefaultValue("")]
        public string BugTrackerAuthorUserName
        {
            // Kept apart from the web service user name, so bugs can be authored under a different
            // account than the one used to connect.
            get { return Settings.DynamicSettings[SettingsKeyAuthorUserName] as string ; }
            set { Settings.DynamicSettings[SettingsKeyAuthorUserName] = value; }
        }

        [DefaultValue("")]
        [PasswordPropertyText(true)]
        [SybeNix.Runtime.Code.Localization.LocalizableDescription("SR_BugTrackerAuthorPassword_Description", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableCategory("SR_General_Category", typeof(Resources))]
        [SybeNix.Runtime.Code.Localization.LocalizableDisplayName("SR_BugTrackerAuthorPassword_DisplayName", typeof(Resources))]
        public string BugTrackerAuthorPassword
        {
            get { return PasswordHelper.SafeDecryptPassword(Settings.DynamicSettings[SettingsKeyAuthorPassword] as string); }
            set { Settings.DynamicSettings[SettingsKeyAuthorPassword] = CryptoHelper.Encrypt(value); }
        }


        public string LookupBugTrackerAuthorUserName()
        {
            // The flag is read from the root settings provider, so it applies to every user under
            // that root. When it converts to false, the stored author name is returned.
            var use = ConvertHelper.ToBoolean(Settings.RootSettingsProvider.DynamicSettings[SettingsKeyUseUserLoginNameAsAuthorName]);
            if (use)
            {
                // The cast requires Settings to be a User whenever the flag is set; any other
                // provider type makes it throw InvalidCastException.
                var user = (User)Settings;
                return user.SamName;
            }

            return BugTrackerAuthorUserName;
        }

        public string LookupBugTrackerAuthorPassword()
        {
            // The same UseUserLoginNameAsAuthorName flag as the name lookup is checked, so the
            // author name and password come from the same source.
            var use = ConvertHelper.ToBoolean(Settings.RootSettingsProvider.DynamicSettings[SettingsKeyUseUserLoginNameAsAuthorName]);
            if (use)
            {
                var user = (User)Settings;
                return user.Password;
            }

            return BugTrackerAuthorPassword;
        }

        /// <summary>
        /// This uses the UseUserLoginNameAsUserName flag, not the author flag. The web service
        /// login can therefore follow the user's login while the author does not, or the reverse.
        /// </summary>
        internal override string LookupBugTrackerUserName()
        {
            var use = ConvertHelper.ToBoolean(Settings.RootSettingsProvider.DynamicSettings[SettingsKeyUseUserLoginNameAsUserName]);
            if (use)
            {
                var user = (User)Settings;
                return user.SamName;
            }

            // When the flag is off, the base class's lookup decides the name.
            return base.LookupBugTrackerUserName();
        }

        internal override string LookupBugTrackerPassword()
        {
            var use = ConvertHelper.ToBoolean(Settings.RootSettingsProvider.DynamicSettings[SettingsKeyUseUserLoginNameAsUserName]);
            if (use)
            {
                var user = (User)Settings;
                return user.Password;
            }

            // When the flag is off, the base class's lookup decides the password.
            return base.LookupBugTrackerPassword();
        }
    }
}
