namespace SybeNix.Runtime.Code.LdapServices
{
    using System.DirectoryServices;

    /// <summary>
    /// How users and groups are read from a directory server: where it is, how to sign in and
    /// which object classes and attributes hold them.
    /// </summary>
    public class LdapConfiguration
    {
        public DirectoryType DirectoryType { get; set; }

        public AuthenticationTypes AuthenticationType { get; set; } = AuthenticationTypes.Secure;

        public string LdapServer { get; set; }

        public int LdapPort { get; set; } = 389;

        public string LdapBaseDN { get; set; }

        /// <summary>
        /// Where below the base the groups are; empty for the base itself.
        /// </summary>
        public string LdapAdditionalGroupDN { get; set; }

        public string LdapAdditionalUserDN { get; set; }

        /// <summary>
        /// Empty to sign in as the Windows user the program runs as.
        /// </summary>
        public string LdapUserName { get; set; }

        public string LdapPassword { get; set; }

        public bool UsePagedResults { get; set; }

        public int PagedResultsSize { get; set; } = 500;

        public string UserObjectClass { get; set; }

        /// <summary>
        /// An LDAP filter the users must match besides their object class, e.g. "(mail=*)".
        /// </summary>
        public string UserObjectFilter { get; set; }

        /// <summary>
        /// The attribute of the sign-in name.
        /// </summary>
        public string UserNameAttribute { get; set; }

        public string UserNameRdnAttribute { get; set; }

        public string UserFirstNameAttribute { get; set; }

        public string UserLastNameAttribute { get; set; }

        public string UserDisplayNameAttribute { get; set; }

        public string UserEMailAttribute { get; set; }

        public string UserPasswordAttribute { get; set; }

        public string GroupObjectClass { get; set; }

        public string GroupObjectFilter { get; set; }

        public string GroupNameAttribute { get; set; }

        public string GroupDescriptionAttribute { get; set; }

        public string GroupMembersAttribute { get; set; }

        public string UserMembershipAttribute { get; set; }

        public UserMembershipLookupKind UserMembershipLookupKind { get; set; }

        /// <summary>
        /// Active Directory only: users sign in with their Windows account of this domain.
        /// </summary>
        public bool UseADImpersonation { get; set; }

        public string ADImpersonationDomain { get; set; }
    }
}
