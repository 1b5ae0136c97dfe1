namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.LdapServices;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Brings the users and groups of a directory into the project: new ones are made, known ones
    /// (users by sign-in name, groups by name) updated, and memberships set as the configuration
    /// asks.
    /// </summary>
    public class UserLdapImportController
    {
        private readonly UserManager _userManager;

        public UserLdapImportController(UserManager userManager)
        {
            _userManager = userManager;
        }

        public User GetUserBySource(LdapUserInfo source)
        {
            return string.IsNullOrEmpty(source.SamName) ? null : _userManager.GetUserBySamName(source.SamName);
        }

        public UserGroup GetUserGroupBySource(LdapGroupInfo source)
        {
            return _userManager.GetAllUserGroups().FirstOrDefault(group =>
                string.Equals(group.Name, source.Name, StringComparison.OrdinalIgnoreCase));
        }

        public UserLdapImportResultInfo ImportFromLdap(UserLdapImportConfiguration configuration, Cancelable cancelable)
        {
            var directory = new LdapImportController(configuration);
            var groups = Select(directory.GetGroupInfos(cancelable), g => g.PartialDN, configuration.ImportGroupMode, configuration.SelectedGroupIDs);
            var users = Select(directory.GetUserInfos(cancelable), u => u.PartialDN, configuration.ImportUserMode, configuration.SelectedUserIDs)
                .Where(u => !string.IsNullOrEmpty(u.SamName)).ToArray();
            return Import(configuration, groups, users, cancelable);
        }

        /// <summary>
        /// Imports what was read from the directory.
        /// </summary>
        public UserLdapImportResultInfo Import(UserLdapImportConfiguration configuration, LdapGroupInfo[] groups, LdapUserInfo[] users, Cancelable cancelable)
        {
            var result = new UserLdapImportResultInfo();
            var importedGroups = new List<Tuple<LdapGroupInfo, UserGroup>>();
            foreach (var source in groups)
            {
                CancelHelper.CheckThrowCancel(cancelable);
                var group = GetUserGroupBySource(source);
                if (group == null)
                {
                    group = _userManager.CreateNewUserGroup();
                    group.Name = source.Name;
                    group.UICategoryName = configuration.ImportToGroupUICategoryName;
                    result.NewImportedGroupCount++;
                }
                else
                {
                    result.UpdatedGroupCount++;
                }

                group.Description = source.Description;
                group.ImportConfigurationID = configuration.UniqueID;
                group.Store();
                importedGroups.Add(Tuple.Create(source, group));
            }

            foreach (var source in users)
            {
                CancelHelper.CheckThrowCancel(cancelable);
                var user = GetUserBySource(source);
                if (user == null)
                {
                    user = _userManager.CreateNewUser();
                    user.SamName = source.SamName;
                    user.UICategoryName = configuration.ImportToUserUICategoryName;
                    user.IsActive = configuration.DefaultForNewUserIsActive;
                    user.AllowImplicitWindowsUserLogin = configuration.DefaultForNewUserAllowImplicitWindowsUserLogin;
                    result.NewImportedUserCount++;
                }
                else
                {
                    result.UpdatedUserCount++;
                }

                user.Name = source.FullName;
                user.EMail = source.EMail;
                user.IsLdapUser = true;
                user.ImportConfigurationID = configuration.UniqueID;
                user.Store();

                foreach (var imported in importedGroups)
                {
                    var isMember = IsMember(configuration, source, imported.Item1);
                    var isInGroup = user.Groups.GetByID(imported.Item2.ID) != null;
                    if (isMember && !isInGroup && configuration.ConnectUsersWithGroups)
                    {
                        UserManager.AddUserToGroup(user, imported.Item2);
                        result.ConnectUsersWithGroupCount++;
                    }
                    else if (!isMember && isInGroup && configuration.DisconnectUsersFromNonMemberGroups)
                    {
                        UserManager.RemoveUserFromGroup(user, imported.Item2);
                        result.DisconnectUsersFromNonMemberGroupsCount++;
                    }
                }
            }

            if (configuration.DeactivateNotFoundUsers)
            {
                var found = new HashSet<string>(users.Select(u => u.SamName), StringComparer.OrdinalIgnoreCase);
                foreach (var user in _userManager.GetAllUsers().Where(u =>
                             u.IsActive && u.ImportConfigurationID == configuration.UniqueID && !found.Contains(u.SamName)))
                {
                    user.IsActive = false;
                    user.Store();
                    result.DeactivateNotFoundUserCount++;
                }
            }

            return result;
        }

        /// <summary>
        /// Whether the directory puts the user in the group: the user lists the group, or the
        /// group lists the user, as the configuration says where memberships are kept.
        /// </summary>
        public static bool IsMember(LdapConfiguration configuration, LdapUserInfo user, LdapGroupInfo group)
        {
            return configuration.UserMembershipLookupKind == UserMembershipLookupKind.StoredInAdditionalUserAttributes
                ? (user.MemberOfDNs ?? new string[0]).Contains(group.DistinguishedName, StringComparer.OrdinalIgnoreCase)
                : (group.MemberDNs ?? new string[0]).Contains(user.DistinguishedName, StringComparer.OrdinalIgnoreCase);
        }

        private static T[] Select<T>(IEnumerable<T> items, Func<T, string> id, UserLdapImportMode mode, List<string> selectedIDs)
        {
            return items.Where(item => mode == UserLdapImportMode.All || selectedIDs.Contains(id(item)) == (mode == UserLdapImportMode.Include)).ToArray();
        }
    }
}
