/*
 * Checks three user-management rules. A group's role counts for its members only while the group
 * is active. Group names must be unique regardless of case. The project's minimum password length
 * is enforced, with a message that names the limit.
 */
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.Sys;
using Xunit;

namespace SybeNix.Tests.Runtime.UserManagement
{
    public class UserManagementRulesTests
    {
        [Fact]
        public void An_inactive_group_gives_its_members_no_role_and_a_second_group_of_that_name_is_refused()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = folder.Project.UserManager;
                var group = manager.CreateNewUserGroup();
                group.Name = "Admins";
                group.Role = UserRole.Administrator;
                group.Store();
                var user = manager.CreateNewUser();
                user.SamName = "ann";
                user.Store();
                UserManager.AddUserToGroup(user, group);
                Assert.True(user.HasRoleOrGreater(UserRole.Administrator));

                group.IsActive = false;
                group.Store();

                // The user is fetched again after the group is deactivated and then lacks even the
                // Tester role, the check made here.
                Assert.False(manager.GetUserBySamName("ann").HasRoleOrGreater(UserRole.Tester));
                var twin = manager.CreateNewUserGroup();
                // Differs from the stored group's name only in case, and Validate still refuses
                // it.
                twin.Name = "admins";
                Assert.Throws<ValidationException>(() => twin.Validate());
            }
        }

        [Fact]
        public void A_password_shorter_than_the_projects_least_length_is_refused()
        {
            using (var folder = new ProjectFolder())
            {
                folder.Project.Settings.PasswordMinimumLength = 6;
                var controller = new UserManagementPasswordComplexityController(folder.Project);

                // Three characters fall short of the minimum of six, so the check fails and the
                // message includes 6; a six-character password passes.
                Assert.False(controller.DoesFulfillPasswordComplexity("abc", out var message));
                Assert.Contains("6", message);
                Assert.True(controller.DoesFulfillPasswordComplexity("abcdef", out _));
            }
        }
    }
}
