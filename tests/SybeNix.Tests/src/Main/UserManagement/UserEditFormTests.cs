/*
 * Drives UserEditForm as a modal dialog. One test adds a user to "Testers" and opens the form. Its
 * Shown handler switches to the group tab, reads the "Testers" check cell and simulates a mouse
 * click on the "Devs" check box before OK. The test then checks that both groups belong to the
 * user. The other test stores an LDAP user without a password while a password minimum length is
 * set. A WinForms timer answers any message box that appears, and the dialog must still end with
 * OK.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.UserManagement
{
    public class UserEditFormTests
    {
        [Fact]
        public void Edit_user_ticks_the_users_groups_and_a_click_on_a_box_adds_that_group()
        {
            using (var hostProject = new MainHostProject())
            {
                var userManager = hostProject.MainHost.CurrentProject.UserManager;
                var user = userManager.CreateNewUser();
                user.SamName = "quinn";
                user.Store();
                foreach (var name in new[] { "Testers", "Devs" })
                {
                    var group = userManager.CreateNewUserGroup();
                    group.Name = name;
                    group.Store();
                }
                // Only "Testers" is assigned before the form opens, so its box should already be
                // ticked and "Devs" unticked.
                UserManager.AddUserToGroup(user, userManager.GetAllUserGroups().Cast<UserGroup>().Single(g => g.Name == "Testers"));
                object testersTicked = null;

                using (var form = new UserEditForm { User = user })
                {
                    // On the "User groups" tab: a click on the box of "Devs", then OK.
                    form.Shown += (s, e) =>
                    {
                        ((XtraTabControl)form.Controls.Find("xtraTabControl1", true)[0]).SelectedTabPage = (XtraTabPage)form.Controls.Find("xtraTabPage3", true)[0];
                        var grid = (GridControl)form.Controls.Find("userGroupsGrid", true)[0];
                        var view = (GridView)grid.MainView;
                        // Finds the single data row whose group has the given name. Single()
                        // throws if the name is missing or appears twice.
                        int row(string name) => Enumerable.Range(0, view.DataRowCount).Single(i => ((UserGroup)view.GetRow(i)).Name == name);
                        var column = grid.Columns["CheckMarkSelection"].Index;
                        testersTicked = grid[column, row("Testers")].Value;
                        // The cell rectangle of the "Devs" check box, in grid coordinates, is used
                        // to aim the click.
                        var box = grid.GetCellDisplayRectangle(column, row("Devs"), false);
                        // The protected OnMouseDown is called by reflection with a left click at
                        // the cell's centre. This makes the grid react as if the user clicked the
                        // box.
                        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0) });
                        // OK goes through the form's AcceptButton, as a press of Enter would.
                        form.AcceptButton.PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }

                Assert.Equal(true, testersTicked);
                // Both groups must now be listed on the user: the one ticked before and the one
                // clicked.
                Assert.Equal(new[] { "Devs", "Testers" }, user.Groups.Cast<UserGroup>().Select(g => g.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void An_LDAP_user_without_a_local_password_is_stored_on_OK()
        {
            using (var hostProject = new MainHostProject())
            using (var timer = new Timer { Interval = 50 })
            {
                // A minimum length of 6 means a user with no local password would fall short of
                // the rule.
                hostProject.MainHost.CurrentProject.Settings.PasswordMinimumLength = 6;
                var user = hostProject.MainHost.CurrentProject.UserManager.CreateNewUser();
                user.SamName = "quinn";
                user.Name = "Quinn";
                user.IsLdapUser = true;
                user.Store();

                using (var form = new UserEditForm { User = user })
                {
                    // A warning about the password is answered, and the form closed.
                    timer.Tick += (s, e) =>
                    {
                        // Each tick looks for an open message box and does nothing until one
                        // appears.
                        var box = Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault();
                        if (box == null) return;
                        // The first button of the message box is clicked, and then the edit form
                        // is closed.
                        box.Controls.OfType<Button>().First().PerformClick();
                        form.Close();
                    };
                    timer.Start();
                    // OK is pressed as soon as the form is shown. Any message box it raises is
                    // handled by the timer.
                    form.Shown += (s, e) => form.AcceptButton.PerformClick();
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
            }
        }
    }
}
