/*
 * Tests the left tree and its node holders in three independent cases. Variants of a test case
 * must appear as its child nodes in the order they were stored. In an ExtendedTreeListControl, the
 * first of two selected nodes must lose the highlight text colour once the second is selected. A
 * test case holder must allow copying but not cutting in a multiple selection for a test manager
 * whose group may only read that test case.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.LeftTree
{
    public class MainTreeTests
    {
        [Fact]
        public void The_variants_of_a_test_case_show_under_it_in_the_main_tree()
        {
            using (var folder = new ProjectFolder())
            using (var form = new Form())
            {
                // The test installs its own MainHost as the current host and puts the previous one
                // back in finally, so later tests see the earlier host even when an assertion here
                // fails.
                var previous = Host.CurrentInstance;
                var host = new MainHost();
                Host.CurrentInstance = host;
                try
                {
                    host.RecreateProject();
                    var project = host.CurrentProject;
                    project.Load(folder.Folder);
                    project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                    // Test variants are switched on before the tree is filled.
                    project.Settings.RawUseTestVariants = true;
                    var unit = project.TestUnitManager.CreateNewTestUnit();
                    unit.Title = "Login";
                    unit.Store();
                    var testCase = project.TestCaseManager.CreateNewTestCase();
                    testCase.TestUnit = unit;
                    testCase.Title = "Wrong password";
                    testCase.Store();
                    // Select is lazy, so ToList creates and stores both variants at this point,
                    // the primary one first, and keeps that order for the assertion.
                    var variants = new[] { true, false }.Select(primary =>
                    {
                        var variant = project.TestCaseManager.CreateNewTestCaseVariant();
                        variant.TestCase = testCase;
                        variant.IsPrimary = primary;
                        variant.Store();
                        return variant;
                    }).ToList();

                    var control = new MainTreeControlNew { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var tree = control.TreeView;
                    tree.Fill();
                    // Each level is expanded before the next node is looked up under it.
                    tree.GetTestUnitsRootNode().Expanded = true;
                    var unitNode = tree.LocateNodeIntelligent(unit, tree.GetTestUnitsRootNode());
                    unitNode.Expanded = true;
                    var caseNode = tree.LocateNodeIntelligent(testCase, unitNode);
                    caseNode.Expanded = true;

                    // Compares IDs in order, so the primary variant's node must come first.
                    Assert.Equal(variants.Select(v => v.ID), caseNode.Nodes.Cast<TreeListNode>().Select(n => ((TreeItemHolderBase)n.Tag).Item.ID));
                    project.Close(null, false);
                }
                finally
                {
                    Host.CurrentInstance = previous;
                }
            }
        }

        [Fact]
        public void A_tree_node_no_longer_selected_has_the_normal_text_colour()
        {
            using (var form = new Form())
            {
                var tree = new ExtendedTreeListControl { Dock = DockStyle.Fill };
                // AppendNode below gets one value per column, so one visible column is added.
                tree.Columns.Add().Visible = true;
                form.Controls.Add(tree);
                form.Show();
                var first = tree.AppendNode(new object[] { "Wrong password" }, null);
                tree.SelectOneNode(first);
                // Selecting the second appended node takes the selection away from the first.
                tree.SelectOneNode(tree.AppendNode(new object[] { "Locked account" }, null));

                // The tree node whose Tag is the first appended node must not keep
                // SystemColors.HighlightText. Single fails unless exactly one node has that tag.
                Assert.NotEqual(SystemColors.HighlightText, ((TreeView)tree).Nodes.Cast<TreeNode>().Single(n => n.Tag == first).ForeColor);
            }
        }

        [Fact]
        public void A_test_manager_who_may_only_read_a_test_case_may_copy_it_in_a_multiple_selection_but_not_cut_it()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // User management is turned on so that group roles and object permissions take
                // effect.
                project.Settings.IsUserManagementDisabled = false;
                var group = project.UserManager.CreateNewUserGroup();
                group.Name = "Test managers";
                group.Role = UserRole.TestManager;
                group.Store();
                var user = project.UserManager.CreateNewUser();
                user.SamName = "anna";
                user.Store();
                UserManager.AddUserToGroup(user, group);
                project.Settings.CurrentUserSamName = user.SamName;
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.Title = "Wrong password";
                testCase.Store();
                var permission = project.ObjectPermissionManager.CreateNewObjectPermission();
                permission.Object = testCase;
                permission.UserGroup = group;
                // The group may only read this test case.
                permission.AllowedPermissions = AllowedObjectPermissions.Read;
                permission.Store();

                // The holder is built outside any tree, with its Item set to the test case.
                var holder = new TestCaseTreeItemHolder(new TreeItemHolderContext(null)) { Item = testCase };
                Assert.False(holder.MultiSelectCanCut);
                Assert.True(holder.MultiSelectCanCopy);
            }
        }
    }
}
