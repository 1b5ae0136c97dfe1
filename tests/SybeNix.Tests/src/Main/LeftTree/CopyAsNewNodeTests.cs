/*
 * Checks that copying a test plan or test container to the top level, from its main-tree context
 * menu, adds a new node of the same type under the test plans root. Each test stores the item to
 * copy and passes a shared helper a tick handler that drives the wizard the menu item opens. The
 * helper builds the tree on a shown form, finds the item's node, starts a 50 ms timer and clicks
 * the menu item. The wizard runs inside that click while timer ticks press its buttons. The
 * assertion runs once the click returns, after the wizard has closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.LeftTree
{
    public class CopyAsNewNodeTests
    {
        /// <summary>
        /// Runs once copying the plan and once copying the container, so both kinds of item go
        /// through the same wizard.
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
                    // SingleOrDefault yields null on ticks before the wizard is open, and the
                    // null-conditional chain then makes the tick do nothing.
                    var wizard = Application.OpenForms.OfType<CopyNewTestContainerOrTestPlanWizardForm>().SingleOrDefault();
                    var buttons = wizard?.Controls.Find("wizardControl", true)[0].Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                    // Each tick presses at most one button: the first visible, enabled Next or
                    // Start. The timer is not stopped here, so ticks after the wizard has closed
                    // find no wizard and do nothing.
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
                    var ok = (Button)wizard?.Controls.Find("buttonOK", true)[0];
                    // Until OK is enabled the tick returns and the timer keeps firing, so the
                    // wizard is polled every 50 ms.
                    if (ok == null || !ok.Enabled) return;
                    ((Timer)s).Stop();
                    ok.PerformClick();
                });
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
                var control = new MainTreeControlNew { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                var tree = control.TreeView;
                tree.Fill();
                var root = tree.GetTestPlansRootNode();
                root.Expanded = true;
                // The node's Tag holds the tree item holder, whose PopupMenu carries the menu used
                // below.
                var holder = (TreeItemHolderBase)tree.LocateNodeIntelligent(item, root).Tag;

                // The handler is attached and the timer started before the click, because the
                // click only returns after the ticks have driven the wizard to its end.
                timer.Tick += driveWizard;
                timer.Start();
                var more = (BarSubItem)holder.PopupMenu.ItemLinks.Single(l => l.Caption == "More").Item;
                // StartsWith lets the menu caption carry more text after the given one.
                more.ItemLinks.Single(l => l.Caption.StartsWith(menuCaption)).Item.PerformClick();

                // Passes only if a root child holds an item of the same runtime type with a
                // different ID, so the original plan or container itself does not count as the
                // copy.
                Assert.Contains(root.Nodes.Cast<TreeListNode>(), n => ((TreeItemHolderBase)n.Tag).Item?.GetType() == item.GetType() && ((TreeItemHolderBase)n.Tag).Item.ID != item.ID);
            }
        }
    }
}
