/*
 * Checks which project-level actions ProjectUserActionsController allows for users of different
 * roles, and which actions it offers when no project is loaded. Role checks go through real groups
 * and users stored in the project's UserManager, so the controller sees the role only through
 * group membership.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Xunit;

namespace SybeNix.Tests.Runtime.Projects
{
    public class ProjectUserActionsTests
    {
        [Fact]
        public void Project_settings_and_users_are_kept_from_testers_but_not_from_the_project_manager_and_administrator()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Turned off so the roles of the users created below decide what each controller
                // allows.
                project.Settings.IsUserManagementDisabled = false;
                // Creates a group named after the role, plus a user of the same name who belongs
                // only to that group, so each controller sees exactly one role.
                ProjectUserActionsController controllerOf(UserRole role)
                {
                    var group = project.UserManager.CreateNewUserGroup();
                    group.Name = role.ToString();
                    group.Role = role;
                    group.Store();
                    var user = project.UserManager.CreateNewUser();
                    user.SamName = role.ToString();
                    user.Store();
                    UserManager.AddUserToGroup(user, group);
                    return new ProjectUserActionsController(project, user);
                }

                var tester = controllerOf(UserRole.Tester);
                var projectManager = controllerOf(UserRole.ProjectManager);
                var administrator = controllerOf(UserRole.Administrator);

                // Each role gains one right that the role below it lacks. Testers can search but
                // not edit settings, project managers can edit settings but not user management,
                // and administrators can edit user management.
                Assert.True(tester.CanSearch());
                Assert.False(tester.CanEditProjectSettings());
                Assert.True(projectManager.CanEditProjectSettings());
                Assert.False(projectManager.CanEditUserManagement());
                Assert.True(administrator.CanEditUserManagement());
            }
        }

        [Fact]
        public void Without_a_loaded_project_only_the_options_and_restoring_a_backup_are_offered()
        {
            // A Project that was never loaded, with no user: only the actions that need no open
            // project are offered.
            var controller = new ProjectUserActionsController(new Project(), null);

            Assert.True(controller.CanOptions());
            Assert.True(controller.CanRestoreBackup());
            Assert.False(controller.CanCloseProject());
            Assert.False(controller.CanCreateBackup());
        }
    }
}
