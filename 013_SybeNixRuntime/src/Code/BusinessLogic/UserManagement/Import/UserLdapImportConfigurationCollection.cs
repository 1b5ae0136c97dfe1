namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

    /// <summary>
    /// The directory imports of a project, kept as one JSON value among its settings; written
    /// when the settings are stored.
    /// </summary>
    public class UserLdapImportConfigurationCollection : List<UserLdapImportConfiguration>
    {
        internal const string SettingName = "LdapImportConfigurations";

        internal UserLdapImportConfigurationCollection(ProjectSettings settings)
        {
            Settings = settings;
            var json = settings.GetValue<string>(SettingName, null);
            if (!string.IsNullOrEmpty(json))
            {
                AddRange(JsonConvert.DeserializeObject<List<UserLdapImportConfiguration>>(json));
            }

            ForEach(configuration => configuration.OwningCollection = this);
        }

        public ProjectSettings Settings { get; }

        public new void Add(UserLdapImportConfiguration configuration)
        {
            configuration.OwningCollection = this;
            base.Add(configuration);
        }

        /// <summary>
        /// A new configuration belonging to this collection, not yet added to it.
        /// </summary>
        public UserLdapImportConfiguration FactoryNewConfiguration()
        {
            return new UserLdapImportConfiguration { OwningCollection = this };
        }

        internal string Serialize() => JsonConvert.SerializeObject(ToArray());
    }
}
