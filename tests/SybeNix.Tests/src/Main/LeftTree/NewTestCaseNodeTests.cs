/*
 * Checks that a test case appears only once among its unit's children when it is both loaded by
 * expanding the unit and then added to the unit node explicitly. The unit starts with one stored
 * case. The second case is stored after the tree is filled but before the unit node is expanded,
 * so the expand loads it. The explicit AddToParentNode then meets a node that already exists.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.LeftTree
{
    public class NewTestCaseNodeTests
    {
        [Fact]
        public void A_new_test_case_loaded_by_the_expand_of_its_unit_shows_once()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new Form())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                StoreTestCase(unit, "Right password");
                var control = new MainTreeControlNew { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                var tree = control.TreeView;
                tree.Fill();
                tree.GetTestUnitsRootNode().Expanded = true;
                // The unit node is found by ID among the root's children without being expanded.
                var unitNode = tree.GetTestUnitsRootNode().Nodes.Cast<TreeListNode>().Single(n => ((TreeItemHolderBase)n.Tag).Item.ID == unit.ID);
                var testCase = StoreTestCase(unit, "Wrong password");
                // Expanding now loads the unit's children, including the case stored just above.
                unitNode.Expanded = true;

                // The new holder shares the unit holder's Context. The assertion expects
                // AddToParentNode not to add a second node for the case the expand already showed.
                new TestCaseTreeItemHolder(((TreeItemHolderBase)unitNode.Tag).Context) { Item = testCase }.AddToParentNode(unitNode);

                Assert.Single(unitNode.Nodes.Cast<TreeListNode>(), n => ((TreeItemHolderBase)n.Tag).Item?.ID == testCase.ID);
            }
        }

        /// <summary>
        /// Creates and stores a test case in the given unit, using the unit's own project.
        /// </summary>
        private static TestCase StoreTestCase(TestUnit unit, string title)
        {
            var testCase = unit.Project.TestCaseManager.CreateNewTestCase();
            testCase.TestUnit = unit;
            testCase.Title = title;
            testCase.Store();
            return testCase;
        }
    }
}
