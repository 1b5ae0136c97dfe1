/*
 * Checks that moving planned test cases within a planned unit in the tree, by the move command or
 * by dropping, is stored in the new order. A shared helper stores a plan, one planned unit and its
 * cases in the given title order. It appends matching nodes with their tree item holders to a bare
 * tree control, without a main tree. Each test then reorders nodes and reads the unit back from
 * the test run manager to compare titles and heading numbers.
 */
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestPlansAndRuns
{
    public class PlannedTestCaseMoveTests
    {
        [Fact]
        public void A_planned_test_case_moved_up_in_the_tree_is_stored_before_its_sibling()
        {
            using (var hostProject = new MainHostProject())
            using (var tree = new ExtendedTreeListControl())
            {
                var project = hostProject.MainHost.CurrentProject;
                var unit = appendPlannedTestUnit(project, tree, out var unitNode, "Log in", "Log out");

                // Moves the second case, Log out, above the first.
                tree.DoMoveElement(unitNode.Nodes[1], MoveDirection.Up);

                var stored = project.TestRunManager.GetPlannedTestUnitByID(unit.ID).PlannedTestCases;
                Assert.Equal(new[] { "Log out", "Log in" }, stored.Select(c => c.TestCaseTitle));
                // Heading numbers follow the new order: 1.1 for the case now first and 1.2 for the
                // second.
                Assert.Equal(new[] { "1.1", "1.2" }, stored.Select(c => c.HeadingNumber));
            }
        }

        [Fact]
        public void A_planned_test_case_dropped_after_a_sibling_is_stored_after_it()
        {
            using (var hostProject = new MainHostProject())
            using (var tree = new ExtendedTreeListControl())
            {
                var project = hostProject.MainHost.CurrentProject;
                var unit = appendPlannedTestUnit(project, tree, out var unitNode, "Log in", "Change password", "Log out");

                // Drops the third case, Log out, right after the first, so the order becomes Log
                // in, Log out, Change password.
                tree.DoDropElement(new[] { unitNode.Nodes[2] }, unitNode.Nodes[0], ExtendedTreeDropOperationType.ReorderAsSiblingAfter);
                var stored = project.TestRunManager.GetPlannedTestUnitByID(unit.ID).PlannedTestCases;
                Assert.Equal(new[] { "Log in", "Log out", "Change password" }, stored.Select(c => c.TestCaseTitle));

                // The node indexes now follow the stored order, so Nodes[0] is Log in and Nodes[1]
                // is Log out. Dropping the first after the second swaps them.
                tree.DoDropElement(new[] { unitNode.Nodes[0] }, unitNode.Nodes[1], ExtendedTreeDropOperationType.ReorderAsSiblingAfter);
                stored = project.TestRunManager.GetPlannedTestUnitByID(unit.ID).PlannedTestCases;
                Assert.Equal(new[] { "Log out", "Log in", "Change password" }, stored.Select(c => c.TestCaseTitle));
            }
        }

        /// <summary>
        /// A plan with one planned test unit holding planned test cases of the given titles, each
        /// appended to the tree as the main tree holds them.
        /// </summary>
        private static PlannedTestUnit appendPlannedTestUnit(SybeNix.Runtime.Code.BusinessLogic.Projects.Project project, ExtendedTreeListControl tree, out TreeListNode unitNode, params string[] titles)
        {
            var plan = project.TestPlanManager.CreateNewTestPlan();
            plan.Name = "Smoke test";
            plan.Store();
            var unit = project.TestRunManager.CreateNewPlannedTestUnit();
            unit.Title = "Accounts";
            unit.TestPlan = plan;
            unit.Store();
            // One context, created with null, is shared by every holder appended here.
            var context = new TreeItemHolderContext(null);
            // Each node carries its holder, which ties the node to the stored item the move and
            // drop code reorders.
            unitNode = tree.AppendNode(new object[] { unit.Title }, null, new PlannedTestUnitTreeItemHolder(context) { Item = unit });
            foreach (var title in titles)
            {
                // The cases get no TestPlan; they are tied to the plan only through their unit.
                var testCase = project.TestRunManager.CreateNewPlannedTestCase();
                testCase.TestCaseTitle = title;
                testCase.PlannedTestUnit = unit;
                testCase.Store();
                // Cases are appended in the order given, so each node's index matches its title's
                // position.
                tree.AppendNode(new object[] { title }, unitNode, new PlannedTestCaseTreeItemHolder(context) { Item = testCase });
            }
            return unit;
        }
    }
}
