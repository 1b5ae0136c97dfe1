namespace SybeNix.Runtime.Code.LdapServices
{
    /// <summary>
    /// A group as read from the directory.
    /// </summary>
    public class LdapGroupInfo
    {
        /// <summary>
        /// The group's distinguished name without the base DN; names the group across imports.
        /// </summary>
        public string PartialDN { get; set; }

        public string DistinguishedName { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The distinguished names of the members, where the group lists them.
        /// </summary>
        public string[] MemberDNs { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? PartialDN : Name;
        }
    }
}
