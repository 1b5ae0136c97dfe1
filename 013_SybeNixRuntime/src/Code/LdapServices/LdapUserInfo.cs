namespace SybeNix.Runtime.Code.LdapServices
{
    /// <summary>
    /// A user as read from the directory.
    /// </summary>
    public class LdapUserInfo
    {
        /// <summary>
        /// The user's distinguished name without the base DN; names the user across imports.
        /// </summary>
        public string PartialDN { get; set; }

        public string DistinguishedName { get; set; }

        /// <summary>
        /// The sign-in name.
        /// </summary>
        public string SamName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string DisplayName { get; set; }

        public string EMail { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The distinguished names of the user's groups, where the user lists them.
        /// </summary>
        public string[] MemberOfDNs { get; set; }

        /// <summary>
        /// The display name, else first and last name, else the sign-in name.
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DisplayName))
                {
                    return DisplayName;
                }

                var name = ((FirstName ?? string.Empty) + " " + (LastName ?? string.Empty)).Trim();
                return name.Length > 0 ? name : SamName;
            }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(SamName) ? PartialDN : FullName + " (" + SamName + ")";
        }
    }
}
