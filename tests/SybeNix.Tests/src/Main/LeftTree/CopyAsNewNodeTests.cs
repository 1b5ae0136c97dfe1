/*
 * Checks that copies made from the More menu of a node in the main tree end up where the user
 * chose. The two top-level tests and the helper they share host the tree in a shown form, find the
 * source item's node under the test plans root, and click a More menu item while a 50 ms WinForms
 * timer drives the wizard that the click opens. The tick handlers run only while the click's code
 * pumps messages, so the assertion after the click sees the finished copy. The third test copies a
 * running test run into another environment with the one-active-run-per-environment setting on,
 * and checks that both runs then exist.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.TestPlansAndRuns.TestPlans;
using SybeNix.Main.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.LeftTree
{
    public class CopyAsNewNodeTests
    {
        /// <summary>
        /// Runs twice: with false the test plan is copied, with true the container, and both go
        /// through the same "Copy as new" menu item.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void A_copy_as_new_to_the_top_level_shows_under_the_test_plans_root(bool copyContainer)
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                var container = project.TestContainerManager.CreateNewTestContainer();
                container.Name = "Release 1";
                container.Store();
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();

                // The wizard's destination stays at the project root: Next, Next and Start.
                assertCopyToTheTopLevelShows(hostProject, copyContainer ? (DBObjectBase)container : plan, "Copy as new", (s, e) =>
                {
                    // Until the wizard is open, SingleOrDefault yields null and the tick does
                    // nothing. The timer keeps ticking after Start closes the wizard, and those
                    // later ticks find no wizard either.
                    var wizard = Application.OpenForms.OfType<CopyNewTestContainerOrTestPlanWizardForm>().SingleOrDefault();
                    // Controls.Find searches nested controls for wizardControl, and the buttons
                    // are taken from its single button panel. With no wizard open, the
                    // null-conditional chain leaves buttons null.
                    var buttons = wizard?.Controls.Find("wizardControl", true)[0].Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                    // One click per tick, on the first visible and enabled Next or Start button,
                    // so each tick moves the wizard on by one page.
                    buttons?.FirstOrDefault(b => b.Visible && b.Enabled && (b.Text == "Next >" || b.Text == "Start"))?.PerformClick();
                });
            }
        }

        [Fact]
        public void A_copy_package_to_the_top_level_shows_under_the_test_plans_root()
        {
            using (var hostProject = new MainHostProject())
            {
                var container = hostProject.MainHost.CurrentProject.TestContainerManager.CreateNewTestContainer();
                container.Name = "Release 1";
                container.Store();

                // The wizard's destination stays at the project root: OK once it is enabled.
                assertCopyToTheTopLevelShows(hostProject, container, "Copy package", (s, e) =>
                {
                    var wizard = Application.OpenForms.OfType<CopyPackageWizardForm>().SingleOrDefault();
                    // The null-conditional chain covers the indexer too, so with no wizard open ok
                    // is null rather than an exception.
                    var ok = (Button)wizard?.Controls.Find("buttonOK", true)[0];
                    if (ok == null || !ok.Enabled) return;
                    ((Timer)s).Stop();
                    ok.PerformClick();
                });
            }
        }

        [Fact]
        public void A_copy_as_new_test_run_into_another_environment_is_not_refused_for_the_active_source_run()
        {
            using (var hostProject = new MainHostProject())
            using (var control = new MainTreeControlNew())
            using (var timer = new Timer { Interval = 50 })
            {
                var project = hostProject.MainHost.CurrentProject;
                // As in the helper, the current user is the project's auto-login user.
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                // With this on, the running source run already holds the Windows environment,
                // which is why the copy targets another one.
                project.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment = true;
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var run = project.TestRunManager.CreateNewTestRun();
                run.Name = "Run 1";
                run.TestPlan = plan;
                run.CheckSetEnvironment("Windows");
                run.State = TestRunState.Running;
                run.Store();

                // The tree stands in no form, as selecting the copy's node tells only a main window.
                var tree = control.TreeView;
                tree.Fill();
                var root = tree.GetTestPlansRootNode();
                // ExpandAll opens every level below the root, not only the root as the helper
                // does, before the run's node is looked up.
                root.ExpandAll();
                var holder = (TreeItemHolderBase)tree.LocateNodeIntelligent(run, root).Tag;

                // The copy goes to Linux, with OK; a refusal is closed so that the test goes on.
                timer.Tick += (s, e) =>
                {
                    // Closes at most one message box per tick, so a refusal or notice shown during
                    // the copy is dismissed and does not hold up the test.
                    Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault()?.Close();
                    var clone = Application.OpenForms.OfType<CloneTestRunForm>().SingleOrDefault();
                    if (clone == null) return;
                    // OfType on Controls looks only at the form's direct children, and the first
                    // combo box among them takes the environment name.
                    clone.Controls.OfType<MyComboBoxEdit>().First().Text = "Linux";
                    clone.AcceptButton.PerformClick();
                };
                timer.Start();
                var more = (BarSubItem)holder.PopupMenu.ItemLinks.Single(l => l.Caption == "More").Item;
                // The copy has no test cases, so starting it stops with the message that says so.
                Assert.IsType<MessageBoxException>(Record.Exception(() => more.ItemLinks.Single(l => l.Caption == "Copy as new test run").Item.PerformClick()));

                // Sorted by name, so the copy's Linux comes before the source run's Windows.
                // Exactly two runs are expected.
                Assert.Equal(new[] { "Linux", "Windows" }, plan.TestRuns.Select(r => r.TestEnvironment.Name).OrderBy(n => n));
            }
        }

        /// <summary>
        /// Clicks More > the menu item of the item's node in the main tree while the timer's ticks drive the wizard it
        /// opens, and expects another node of the item's type under the test plans root.
        /// </summary>
        static void assertCopyToTheTopLevelShows(MainHostProject hostProject, DBObjectBase item, string menuCaption, EventHandler driveWizard)
        {
            using (var form = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                // Disposed together with the form, since it is added to the form's controls.
                var control = new MainTreeControlNew { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                var tree = control.TreeView;
                tree.Fill();
                var root = tree.GetTestPlansRootNode();
                // Only the root is expanded, as the items copied here lie directly under it.
                root.Expanded = true;
                var holder = (TreeItemHolderBase)tree.LocateNodeIntelligent(item, root).Tag;

                timer.Tick += driveWizard;
                timer.Start();
                var more = (BarSubItem)holder.PopupMenu.ItemLinks.Single(l => l.Caption == "More").Item;
                // StartsWith lets the caption carry text after menuCaption. Single fails if no
                // item or more than one item matches.
                more.ItemLinks.Single(l => l.Caption.StartsWith(menuCaption)).Item.PerformClick();

                // Passes if some direct child of the root holds an item of the same runtime type
                // as the source but with another ID. Item?. skips holders that have no item.
                Assert.Contains(root.Nodes.Cast<TreeListNode>(), n => ((TreeItemHolderBase)n.Tag).Item?.GetType() == item.GetType() && ((TreeItemHolderBase)n.Tag).Item.ID != item.ID);
            }
        }
    }
}
