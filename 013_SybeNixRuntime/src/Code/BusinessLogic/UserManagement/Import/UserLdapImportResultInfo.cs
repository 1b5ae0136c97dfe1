namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import
{
    /// <summary>
    /// What an import from a directory changed.
    /// </summary>
    public class UserLdapImportResultInfo
    {
        public int NewImportedGroupCount { get; set; }

        public int UpdatedGroupCount { get; set; }

        public int NewImportedUserCount { get; set; }

        public int UpdatedUserCount { get; set; }

        public int ConnectUsersWithGroupCount { get; set; }

        public int DeactivateNotFoundUserCount { get; set; }

        public int DisconnectUsersFromNonMemberGroupsCount { get; set; }
    }
}
