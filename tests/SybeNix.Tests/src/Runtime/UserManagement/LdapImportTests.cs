/*
 * Exercises the directory import without contacting a server: hand-built group and user records go
 * to a controller over the project's user manager. The controller creates or updates project
 * groups and users and links members to groups. On a repeat run it deactivates users that no
 * longer appear. A second test checks that import configurations are stored in the project
 * settings and survive a reload.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import;
using SybeNix.Runtime.Code.LdapServices;
using Xunit;

namespace SybeNix.Tests.Runtime.UserManagement
{
    public class LdapImportTests
    {
        /// <summary>
        /// One group whose member list holds a single distinguished name, the one the user helper
        /// builds for the first user, so only that user is connected to it.
        /// </summary>
        private static readonly LdapGroupInfo Testers = new LdapGroupInfo
        {
            Name = "Testers", DistinguishedName = "cn=Testers,dc=x", PartialDN = "cn=Testers", MemberDNs = new[] { "cn=Ann,dc=x" }
        };

        /// <summary>
        /// Derives both distinguished names from the SamName and sets a fixed last name, so an
        /// imported display name comes out as the SamName, a space and that last name.
        /// </summary>
        private static LdapUserInfo user(string samName) => new LdapUserInfo
        {
            SamName = samName, DistinguishedName = "cn=" + samName + ",dc=x", PartialDN = "cn=" + samName, FirstName = samName, LastName = "Doe"
        };

        [Fact]
        public void An_import_makes_the_groups_and_users_puts_members_in_their_groups_and_a_second_run_deactivates_the_users_gone()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var configuration = project.Settings.LdapImportConfigurations.FactoryNewConfiguration();
                // Membership is taken from the group's member list, so only users named there join
                // the group. Deactivation of missing users takes effect on the second run.
                configuration.UserMembershipLookupKind = UserMembershipLookupKind.StoredInGroupMembersAttribute;
                configuration.DeactivateNotFoundUsers = true;
                var controller = new UserLdapImportController(project.UserManager);

                var first = controller.Import(configuration, new[] { Testers }, new[] { user("Ann"), user("Bob") }, null);

                // First run: one new group, two new users and one group connection.
                Assert.Equal(new[] { 1, 2, 1 }, new[] { first.NewImportedGroupCount, first.NewImportedUserCount, first.ConnectUsersWithGroupCount });
                var ann = project.UserManager.GetUserBySamName("Ann");
                Assert.True(ann.IsLdapUser);
                Assert.Equal("Ann Doe", ann.Name);
                Assert.Equal(new[] { "Testers" }, ann.Groups.Select(g => g.Name).ToArray());
                Assert.Empty(project.UserManager.GetUserBySamName("Bob").Groups);

                // Second run without the second user: the group and the remaining user count as
                // updated, the existing membership is not counted again, and the missing user is
                // deactivated.
                var second = controller.Import(configuration, new[] { Testers }, new[] { user("Ann") }, null);

                Assert.Equal(new[] { 1, 1, 0, 1 }, new[] { second.UpdatedGroupCount, second.UpdatedUserCount, second.ConnectUsersWithGroupCount, second.DeactivateNotFoundUserCount });
                Assert.False(project.UserManager.GetUserBySamName("Bob").IsActive);
            }
        }

        [Fact]
        public void Import_configurations_are_kept_in_the_project_settings()
        {
            using (var folder = new ProjectFolder())
            {
                var configurations = folder.Project.Settings.LdapImportConfigurations;
                var configuration = configurations.FactoryNewConfiguration();
                configuration.Name = "Staff";
                configuration.SelectedUserIDs.Add("cn=Ann");
                configurations.Add(configuration);
                configurations.Settings.Store();

                // Reloading from the folder rereads the settings, so the following assertions
                // check the stored copy and not the object in memory.
                folder.Project.Load(folder.Folder);

                var stored = folder.Project.Settings.LdapImportConfigurations.Single();
                Assert.Equal(configuration.UniqueID, stored.UniqueID);
                Assert.Equal(new[] { "cn=Ann" }, stored.SelectedUserIDs);
                // Delete removes the configuration from the stored settings, as a further reload
                // finds none.
                stored.Delete();
                folder.Project.Load(folder.Folder);
                Assert.Empty(folder.Project.Settings.LdapImportConfigurations);
            }
        }
    }
}
