/*
 * Reads the RoleName property of user groups through TypeDescriptor, the route data-bound grid
 * columns take, and checks that it gives the role's display name, such as Test manager for
 * TestManager, for the groups found by a name filter.
 */
using System.ComponentModel;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Xunit;

namespace SybeNix.Tests.Runtime.UserManagement
{
    public class UserGroupRoleTests
    {
        [Fact]
        public void The_role_column_of_the_user_management_grids_shows_the_name_of_each_groups_role()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                foreach (var role in new[] { UserRole.TestManager, UserRole.Administrator })
                {
                    var group = project.UserManager.CreateNewUserGroup();
                    group.Name = role + " team";
                    group.Role = role;
                    group.Store();
                }

                // The property is looked up by name through the component model, so it has to stay
                // a public property of UserGroup under this name.
                var roleColumn = TypeDescriptor.GetProperties(typeof(UserGroup))["RoleName"];
                Assert.Equal(new[] { "Administrator", "Test manager" },
                    project.UserManager.GetUserGroupsFiltered("team").Select(g => (string)roleColumn.GetValue(g)).OrderBy(n => n));
            }
        }
    }
}
