/*
 * Queries a directory server for group and user entries and turns each search result into an info
 * object. Both public methods pass search a start DN, an object class, an extra filter and the
 * attribute names taken from the configuration. search binds, runs a subtree search, and maps each
 * result through the given lambda, checking for cancellation as it goes. The first and all helpers
 * read attribute values as strings, and partialDN cuts the configured base DN off each entry's
 * name.
 */
namespace SybeNix.Runtime.Code.LdapServices
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.Globalization;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Reads the users and groups of a directory server as its configuration describes them.
    /// </summary>
    public class LdapImportController
    {
        private readonly LdapConfiguration _configuration;

        public LdapImportController(LdapConfiguration configuration)
        {
            // A null configuration fails here rather than at the first search.
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public LdapGroupInfo[] GetGroupInfos(Cancelable cancelable)
        {
            var c = _configuration;
            // Group members come back as the raw DNs listed in the members attribute; they are not
            // resolved to users.
            return search(c.LdapAdditionalGroupDN, c.GroupObjectClass, c.GroupObjectFilter, cancelable,
                new[] { c.GroupNameAttribute, c.GroupDescriptionAttribute, c.GroupMembersAttribute },
                result => new LdapGroupInfo
                {
                    DistinguishedName = distinguishedName(result),
                    PartialDN = partialDN(distinguishedName(result)),
                    Name = first(result, c.GroupNameAttribute),
                    Description = first(result, c.GroupDescriptionAttribute),
                    MemberDNs = all(result, c.GroupMembersAttribute)
                });
        }

        public LdapUserInfo[] GetUserInfos(Cancelable cancelable)
        {
            var c = _configuration;
            // When the name attribute is missing from an entry, the RDN attribute value is used as
            // SamName. Attribute names left empty in the configuration, such as an unset password
            // attribute, are dropped from the request and read as null.
            return search(c.LdapAdditionalUserDN, c.UserObjectClass, c.UserObjectFilter, cancelable,
                new[]
                {
                    c.UserNameAttribute, c.UserNameRdnAttribute, c.UserFirstNameAttribute, c.UserLastNameAttribute,
                    c.UserDisplayNameAttribute, c.UserEMailAttribute, c.UserPasswordAttribute, c.UserMembershipAttribute
                },
                result => new LdapUserInfo
                {
                    DistinguishedName = distinguishedName(result),
                    PartialDN = partialDN(distinguishedName(result)),
                    SamName = first(result, c.UserNameAttribute) ?? first(result, c.UserNameRdnAttribute),
                    FirstName = first(result, c.UserFirstNameAttribute),
                    LastName = first(result, c.UserLastNameAttribute),
                    DisplayName = first(result, c.UserDisplayNameAttribute),
                    EMail = first(result, c.UserEMailAttribute),
                    Password = first(result, c.UserPasswordAttribute),
                    MemberOfDNs = all(result, c.UserMembershipAttribute)
                });
        }

        /// <summary>
        /// The distinguished name with the base DN cut off its end, e.g. "cn=Jo,ou=Staff" for
        /// "cn=Jo,ou=Staff,dc=example,dc=com" below "dc=example,dc=com".
        /// </summary>
        private string partialDN(string dn)
        {
            // A DN that does not end in ',' followed by the base, or that is the base itself, is
            // returned whole; the suffix comparison ignores case.
            var baseDN = (_configuration.LdapBaseDN ?? string.Empty).Trim();
            return baseDN.Length > 0 && dn.Length > baseDN.Length &&
                   dn.EndsWith("," + baseDN, StringComparison.OrdinalIgnoreCase)
                ? dn.Substring(0, dn.Length - baseDN.Length - 1)
                : dn;
        }

        /// <summary>
        /// The LDAP path of the server and the DN below the base, e.g.
        /// "LDAP://server:389/ou=Staff,dc=example,dc=com".
        /// </summary>
        private string path(string additionalDN)
        {
            var dn = string.Join(",", new[] { additionalDN, _configuration.LdapBaseDN }
                .Select(part => (part ?? string.Empty).Trim()).Where(part => part.Length > 0));
            var server = string.Format(CultureInfo.InvariantCulture, "LDAP://{0}:{1}", _configuration.LdapServer, _configuration.LdapPort);
            return dn.Length > 0 ? server + "/" + dn : server;
        }

        private T[] search<T>(string additionalDN, string objectClass, string filter, Cancelable cancelable,
            IEnumerable<string> attributes, Func<SearchResult, T> make)
        {
            // A blank user name binds with a null name and null password, which DirectoryEntry
            // takes as the current Windows credentials.
            var userName = string.IsNullOrWhiteSpace(_configuration.LdapUserName) ? null : _configuration.LdapUserName;
            // The filter combines the class with the configured filter, e.g.
            // '(&(objectClass=user)(!(objectClass=computer)))'. distinguishedName is always added
            // to the loaded attributes, and duplicate names are removed.
            using (var root = new DirectoryEntry(path(additionalDN), userName, userName == null ? null : _configuration.LdapPassword,
                       _configuration.AuthenticationType))
            using (var searcher = new DirectorySearcher(root,
                       string.Format(CultureInfo.InvariantCulture, "(&(objectClass={0}){1})", objectClass, filter ?? string.Empty),
                       attributes.Where(a => !string.IsNullOrEmpty(a)).Concat(new[] { "distinguishedName" }).Distinct().ToArray(),
                       SearchScope.Subtree))
            {
                // With a page size the searcher fetches the result in pages, so it is not cut off
                // at the server's per-request size limit.
                if (_configuration.UsePagedResults)
                {
                    searcher.PageSize = _configuration.PagedResultsSize;
                }

                using (var results = searcher.FindAll())
                {
                    var items = new List<T>();
                    foreach (SearchResult result in results)
                    {
                        // Checked once per entry, so cancelling takes effect between two entries.
                        CancelHelper.CheckThrowCancel(cancelable);

                        items.Add(make(result));
                    }

                    return items.ToArray();
                }
            }
        }

        private static string distinguishedName(SearchResult result)
        {
            var dn = first(result, "distinguishedName");
            if (dn != null)
            {
                return dn;
            }

            var path = result.Path ?? string.Empty;
            var slash = path.IndexOf('/', "LDAP://".Length);
            return slash < 0 ? path : path.Substring(slash + 1);
        }

        /// <summary>
        /// Null when the attribute is absent or has no values.
        /// </summary>
        private static string first(SearchResult result, string attribute) => all(result, attribute).FirstOrDefault();

        private static string[] all(SearchResult result, string attribute)
        {
            // An unnamed or absent attribute gives an empty array, never null.
            if (string.IsNullOrEmpty(attribute) || !result.Properties.Contains(attribute))
            {
                return new string[0];
            }

            // Byte-array values are decoded as UTF-8 text; all other values are converted with the
            // invariant culture.
            return result.Properties[attribute].Cast<object>()
                .Select(value => value is byte[] bytes ? System.Text.Encoding.UTF8.GetString(bytes) : Convert.ToString(value, CultureInfo.InvariantCulture))
                .ToArray();
        }
    }
}
