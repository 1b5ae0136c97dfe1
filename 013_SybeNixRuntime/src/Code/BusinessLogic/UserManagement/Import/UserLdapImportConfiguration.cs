namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using SybeNix.Runtime.Code.LdapServices;

    /// <summary>
    /// A named import of users and groups from a directory server, kept in the project's
    /// settings. Imported users and groups remember it by its UniqueID.
    /// </summary>
    public class UserLdapImportConfiguration : LdapConfiguration, ICloneable
    {
        public Guid UniqueID { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        public UserLdapImportMode ImportUserMode { get; set; }

        public UserLdapImportMode ImportGroupMode { get; set; }

        /// <summary>
        /// The PartialDNs of the users that ImportUserMode includes or excludes.
        /// </summary>
        public List<string> SelectedUserIDs { get; set; } = new List<string>();

        public List<string> SelectedGroupIDs { get; set; } = new List<string>();

        public string ImportToUserUICategoryName { get; set; }

        public string ImportToGroupUICategoryName { get; set; }

        /// <summary>
        /// Adds the imported users to the imported groups the directory puts them in.
        /// </summary>
        public bool ConnectUsersWithGroups { get; set; } = true;

        /// <summary>
        /// Takes imported users out of this import's groups the directory no longer puts them in.
        /// </summary>
        public bool DisconnectUsersFromNonMemberGroups { get; set; }

        /// <summary>
        /// Deactivates users of this import that the directory no longer holds.
        /// </summary>
        public bool DeactivateNotFoundUsers { get; set; }

        public bool DefaultForNewUserIsActive { get; set; } = true;

        public bool DefaultForNewUserAllowImplicitWindowsUserLogin { get; set; }

        [JsonIgnore]
        public UserLdapImportConfigurationCollection OwningCollection { get; internal set; }

        /// <summary>
        /// A copy under a new UniqueID, in the same collection but not added to it.
        /// </summary>
        public object Clone()
        {
            var clone = (UserLdapImportConfiguration)MemberwiseClone();
            clone.UniqueID = Guid.NewGuid();
            clone.SelectedUserIDs = new List<string>(SelectedUserIDs);
            clone.SelectedGroupIDs = new List<string>(SelectedGroupIDs);
            return clone;
        }

        /// <summary>
        /// Removes the configuration from its collection and stores the settings.
        /// </summary>
        public void Delete()
        {
            OwningCollection.Remove(this);
            OwningCollection.Settings.Store();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
