/*
 * Opens UserGroupEditForm for a new group and reads the display texts of its role combo box inside
 * the Shown handler. The test checks that they are the five roles in a fixed order, each listed
 * once.
 */
using System.Linq;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.UserManagement
{
    public class UserGroupEditFormTests
    {
        [Fact]
        public void The_role_list_shows_each_role_once()
        {
            using (var hostProject = new MainHostProject())
            {
                var group = hostProject.MainHost.CurrentProject.UserManager.CreateNewUserGroup();
                string[] roles = null;

                using (var form = new UserGroupEditForm { UserGroup = group })
                {
                    form.Shown += (s, e) =>
                    {
                        var roleComboBox = (MyComboBoxEdit)form.Controls.Find("roleComboBox", true)[0];
                        // Each item is a MyTuple whose Item1 is the text shown for the role.
                        roles = roleComboBox.Properties.Items.Cast<MyTuple<string, UserRole>>().Select(t => t.Item1).ToArray();
                        form.Close();
                    };
                    form.ShowDialog();
                }

                // Assert.Equal compares the whole sequence, so a role listed twice or out of order
                // fails.
                Assert.Equal(new[] { "Tester", "Test manager", "Requirements manager", "Project manager", "Administrator" }, roles);
            }
        }
    }
}
