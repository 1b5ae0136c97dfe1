/*
 * Checks that a project can be closed and loaded again from its folder. The tests cover settings
 * that survive a reload, the upgrade of an older database schema, and how the handlers in
 * CheckOpen decide whether Load succeeds. Each test gets a loaded project from a ProjectFolder
 * inside a using block. Most tests close the project first, change something, and then call Load
 * on the same folder. Every assertion after Load therefore reads state that the load rebuilt.
 */
using System;
using System.Data;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Xunit;

namespace SybeNix.Tests.Runtime
{
    public class ProjectTests
    {
        [Fact]
        public void A_created_project_opens_again_with_the_settings_it_stored()
        {
            using (var folder = new ProjectFolder())
            {
                Assert.True(Project.IsValidFolderPath(folder.Folder.FullName));
                Assert.True(folder.Project.Settings.IsVistaDBDatabase);
                // No explicit Settings.Store follows, so finding the value after the reload shows
                // it was written by SetValue or by the Close below.
                folder.Project.Settings.SetValue("UseTestVariants", true);
                folder.Project.Close(null, true);
                // After Close the project must report itself unloaded before Load is tried on the
                // same instance.
                Assert.False(folder.Project.IsLoaded);

                folder.Project.Load(folder.Folder);

                Assert.True(folder.Project.IsLoaded);
                Assert.True(folder.Project.Settings.GetValue("UseTestVariants", false));
            }
        }

        [Fact]
        public void A_project_made_by_an_earlier_schema_gets_the_tables_and_columns_it_lacks_when_it_opens()
        {
            using (var folder = new ProjectFolder())
            {
                // Removes TestResults completely and replaces TAGS with a bare ID column, as an
                // older database would look. The Load below must add both back.
                folder.Project.DataQuerier.ExecuteNonQuery("DROP TABLE [TestResults]; DROP TABLE [TAGS]; CREATE TABLE [TAGS] ([ID] INTEGER PRIMARY KEY)");
                folder.Project.Close(null, false);

                folder.Project.Load(folder.Folder);

                var querier = folder.Project.DataQuerier;
                // The expected value is written as a long because ExecuteValue returns object, and
                // Assert.Equal then compares boxed values, where a boxed int 4 never equals a
                // boxed 4L. Four rows means the recreated table is expected to be filled, not just
                // created.
                Assert.Equal(4L, querier.ExecuteValue("SELECT COUNT(*) FROM [TestResults]", null));
                // Column names are read from an empty SELECT * result, so the check works even
                // though TAGS holds no rows.
                Assert.Contains("OwningType", querier.ExecuteTable("SELECT * FROM [TAGS]").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            }
        }

        [Fact]
        public void A_new_project_opens_with_its_administrator_signed_in_by_auto_login()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                project.Close(null, false);
                // Handlers added after Close run during the next Load. This one signs in the
                // auto-login user only when user management is off and that user exists and is
                // active.
                project.CheckOpen.Add((sender, e) =>
                {
                    var user = project.UserManager.GetUserBySamName(project.Settings.AutoLoginUserName);
                    if (project.Settings.IsUserManagementDisabled && user != null && user.IsActive)
                    {
                        project.Settings.CurrentUserSamName = user.SamName;
                    }
                });

                project.Load(folder.Folder);

                // Passing means a new project has user management disabled and an active
                // auto-login user with at least the Administrator role.
                Assert.True(project.Settings.CurrentUser.HasRoleOrGreater(UserRole.Administrator));
            }
        }

        [Fact]
        public void A_project_that_no_check_allows_does_not_open()
        {
            using (var folder = new ProjectFolder())
            {
                folder.Project.Close(null, false);
                // A check that sets no current user counts as a refusal: Load is expected to throw
                // OperationCanceledException and leave the project unloaded.
                folder.Project.CheckOpen.Add((sender, e) => { });

                Assert.Throws<OperationCanceledException>(() => folder.Project.Load(folder.Folder));
                Assert.False(folder.Project.IsLoaded);
            }
        }

        [Fact]
        public void A_project_whose_check_throws_is_closed_again()
        {
            using (var folder = new ProjectFolder())
            {
                folder.Project.Close(null, false);
                // An exception thrown by a check is expected to reach the caller unchanged, with
                // the project closed again rather than left half open.
                folder.Project.CheckOpen.Add((sender, e) => throw new ApplicationException("Login cancelled"));

                Assert.Throws<ApplicationException>(() => folder.Project.Load(folder.Folder));
                Assert.False(folder.Project.IsLoaded);
            }
        }
    }
}
