/*
 * Checks that the copy-as-new wizard for a test container puts the copy inside the container
 * ticked on its destination page. Two containers are stored and the second is copied. While the
 * wizard is shown modally, a 50 ms timer drives it. On the first tick where the destination tree
 * is visible, it expands the root and clicks the first container's check box with a simulated
 * mouse down. On every tick it presses Next or Start when enabled. ShowDialog returns when the
 * wizard closes, and the chosen parent and the stored child containers are then checked.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using SybeNix.Main.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestPlansAndRuns
{
    public class CopyNewTestContainerOrTestPlanWizardFormTests
    {
        [Fact]
        public void A_copy_as_new_goes_into_the_container_ticked_on_the_destination_page()
        {
            using (var hostProject = new MainHostProject())
            using (var timer = new Timer { Interval = 50 })
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var destination = project.TestContainerManager.CreateNewTestContainer();
                destination.Name = "Release 1";
                destination.Store();
                var container = project.TestContainerManager.CreateNewTestContainer();
                container.Name = "Release 2";
                container.Store();

                using (var wizard = new CopyNewTestContainerOrTestPlanWizardForm { ElementToCopy = container })
                {
                    // On the destination page a mouse click on the check box of "Release 1", then Next
                    // and Start; Cancel if Next stays off there.
                    var destinations = (TreeList)wizard.Controls.Find("testContainersTreeView", true)[0];
                    // The wizard's navigation buttons sit in one FlowLayoutPanel inside the wizard
                    // control.
                    var buttons = wizard.Controls.Find("wizardControl", true)[0].Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                    // The box is clicked only once. Ticked stays true for the rest of the run.
                    var ticked = false;
                    timer.Tick += (s, e) =>
                    {
                        if (destinations.Visible && !ticked)
                        {
                            ticked = true;
                            destinations.Nodes[0].Expanded = true;
                            // The row bounds come from the TreeView view of the tree, found by the
                            // node's text.
                            var row = ((TreeView)destinations).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Release 1").Bounds;
                            // Scans the row's vertical middle from x = 0 up to the row's left edge
                            // and takes the first point the tree reports as its state image, the
                            // check box. First throws if there is none.
                            var box = Enumerable.Range(0, row.Left).Select(x => new Point(x, row.Top + row.Height / 2))
                                .First(p => destinations.CalcHitInfo(p).HitInfoType == HitInfoType.StateImage);
                            // OnMouseDown is protected, so it is called through reflection to
                            // deliver a left click at that point.
                            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(destinations, new object[] { new MouseEventArgs(MouseButtons.Left, 1, box.X, box.Y, 0) });
                        }
                        var next = buttons.FirstOrDefault(b => b.Visible && b.Enabled && (b.Text == "Next >" || b.Text == "Start"));
                        (next ?? (destinations.Visible ? buttons.Single(b => b.Text == "Cancel") : null))?.PerformClick();
                    };
                    timer.Start();

                    // OK means Start was pressed. The Cancel path returns a different result, so
                    // the test fails instead of waiting.
                    Assert.Equal(DialogResult.OK, wizard.ShowDialog());
                    Assert.Equal(destination.ID, wizard.ParentItem.ID);
                }
                // Single also fails if the copy was created twice or not at all under Release 1.
                Assert.Single(destination.ChildTestContainers.Cast<TestContainer>());
            }
        }
    }
}
