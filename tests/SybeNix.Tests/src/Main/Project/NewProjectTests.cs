using System;
using System.Linq;
using SybeNix.Main.Project;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.Project
{
    public class NewProjectTests
    {
        [Fact]
        public void A_new_project_signs_in_its_creator_as_administrator_by_his_windows_login()
        {
            using (var folder = new ProjectFolder())
            {
                folder.Project.Close(null, false);
                CreateNewProjectForm.AddCreatorAsAdministrator(folder.Folder);
                folder.Project.Load(folder.Folder);

                var user = UserController.GetSamNamesForImplicitLoginCheck()
                    .Select(folder.Project.UserManager.GetUserBySamName).Single(u => u != null);
                Assert.True(user.IsActive && user.AllowImplicitWindowsUserLogin);
                Assert.True(UserManager.UserHasRole(user, UserRole.Administrator));
            }
        }
    }
}
