namespace SybeNix.Runtime.Code.LdapServices
{
    /// <summary>
    /// Where the directory keeps which user is in which group.
    /// </summary>
    public enum UserMembershipLookupKind
    {
        /// <summary>Each user lists its groups in the user membership attribute.</summary>
        StoredInAdditionalUserAttributes,

        /// <summary>Each group lists its members in the group members attribute.</summary>
        StoredInGroupMembersAttribute
    }
}
