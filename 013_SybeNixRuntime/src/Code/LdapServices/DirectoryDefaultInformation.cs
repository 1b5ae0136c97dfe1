/*
 * Holds the fixed presets offered when setting up a directory connection. Each entry is an
 * LdapConfiguration already filled with the object classes and attribute names one kind of server
 * uses, plus a title that ToString returns for display in a list. The Active Directory preset
 * binds with secure authentication, excludes computer accounts (which also carry objectClass
 * user), and reads memberships from memberOf with the StoredInAdditionalUserAttributes kind. The
 * OpenLDAP preset sets no authentication flags, uses uid as the name, reads userPassword, and uses
 * the StoredInGroupMembersAttribute kind.
 */
namespace SybeNix.Runtime.Code.LdapServices
{
    using System.DirectoryServices;

    /// <summary>
    /// The object classes and attributes a kind of directory server uses by default.
    /// </summary>
    public class DirectoryDefaultInformation : LdapConfiguration
    {
        /// <summary>
        /// Custom first: a configuration without a known kind of server.
        /// </summary>
        public static readonly DirectoryDefaultInformation[] All =
        {
            new DirectoryDefaultInformation("Custom")
            {
                // The Custom entry sets only its directory type; every other value stays as a new
                // configuration starts, for the user to fill in.
                DirectoryType = DirectoryType.Custom
            },
            new DirectoryDefaultInformation("Active Directory")
            {
                DirectoryType = DirectoryType.ActiveDirectory,
                AuthenticationType = AuthenticationTypes.Secure,
                UserObjectClass = "user",
                UserObjectFilter = "(!(objectClass=computer))",
                UserNameAttribute = "sAMAccountName",
                UserNameRdnAttribute = "cn",
                UserFirstNameAttribute = "givenName",
                UserLastNameAttribute = "sn",
                UserDisplayNameAttribute = "displayName",
                UserEMailAttribute = "mail",
                GroupObjectClass = "group",
                GroupNameAttribute = "cn",
                GroupDescriptionAttribute = "description",
                GroupMembersAttribute = "member",
                UserMembershipAttribute = "memberOf",
                UserMembershipLookupKind = UserMembershipLookupKind.StoredInAdditionalUserAttributes
            },
            new DirectoryDefaultInformation("OpenLDAP")
            {
                DirectoryType = DirectoryType.OpenLdap,
                AuthenticationType = AuthenticationTypes.None,
                UserObjectClass = "inetOrgPerson",
                UserNameAttribute = "uid",
                UserNameRdnAttribute = "uid",
                UserFirstNameAttribute = "givenName",
                UserLastNameAttribute = "sn",
                UserDisplayNameAttribute = "cn",
                UserEMailAttribute = "mail",
                UserPasswordAttribute = "userPassword",
                GroupObjectClass = "groupOfNames",
                GroupNameAttribute = "cn",
                GroupDescriptionAttribute = "description",
                GroupMembersAttribute = "member",
                UserMembershipAttribute = "memberOf",
                UserMembershipLookupKind = UserMembershipLookupKind.StoredInGroupMembersAttribute
            }
        };

        private readonly string _title;

        /// <summary>
        /// The constructor is private, so the entries in All are the only instances, and the title
        /// serves only ToString.
        /// </summary>
        private DirectoryDefaultInformation(string title)
        {
            _title = title;
        }

        public override string ToString()
        {
            return _title;
        }
    }
}
