/*
 * Checks that pasting a library test case onto a planned test unit in the main tree creates a
 * planned test case under that unit. The planned test case must be stored with links to the test
 * case, the planned unit and the unit's plan. The setup stores a unit with one case, a plan, and a
 * planned unit in that plan. The test then fills a tree control, finds the planned unit's node,
 * puts the case on the application clipboard and clicks Paste in the node's menu.
 */
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.LeftTree
{
    public class PasteToPlannedTestUnitTests
    {
        [Fact]
        public void A_library_test_case_pasted_onto_a_planned_test_unit_is_planned_in_the_unit_and_its_plan()
        {
            using (var hostProject = new MainHostProject())
            using (var control = new MainTreeControlNew())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.Store();
                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Smoke test";
                plan.Store();
                var plannedUnit = project.TestRunManager.CreateNewPlannedTestUnit();
                plannedUnit.Title = "Login";
                plannedUnit.TestPlan = plan;
                plannedUnit.Store();

                // Not placed on a form: the tree hands its selection on to the main window only.
                control.CreateControl();
                var tree = control.TreeView;
                tree.Fill();
                var root = tree.GetTestPlansRootNode();
                // The plan node is found under the expanded test plans root, and the planned unit
                // under the expanded plan node.
                root.Expanded = true;
                var planNode = tree.LocateNodeIntelligent(plan, root);
                planNode.Expanded = true;
                var unitNode = tree.LocateNodeIntelligent(plannedUnit, planNode);
                var holder = (TreeItemHolderBase)unitNode.Tag;

                SybeNixClipboard.PutOnClipboard(testCase, true);
                holder.PopupMenu.ItemLinks.Single(l => l.Caption == "Paste").Item.PerformClick();

                // Single demands exactly one planned test case among the unit node's children
                // after the paste.
                var planned = unitNode.Nodes.Cast<TreeListNode>().Select(n => ((TreeItemHolderBase)n.Tag).Item).OfType<PlannedTestCase>().Single();
                // Reading the case back by ID checks what was stored, not only what the tree node
                // holds.
                var stored = project.TestRunManager.GetPlannedTestCaseByID(planned.ID);
                Assert.Equal(testCase.ID, stored.TestCaseID);
                Assert.Equal(plannedUnit.ID, stored.PlannedTestUnitID);
                Assert.Equal(plan.ID, stored.TestPlanID);
            }
        }
    }
}
