/*
 * Checks that a flat selection of test cases is rebuilt into the unit tree, ordered by the order
 * positions of units and cases rather than by the order of selection. Also checks that a case's
 * list of prerequisite case IDs survives closing and reopening the project. A recursive formatter
 * renders the tree as one string, so a single assertion covers its whole shape.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.TestUnitsAndCases
{
    public class TestCaseSelectionTests
    {
        private static TestUnit addUnit(Project project, TestUnit parent, string title, int orderPosition)
        {
            var unit = project.TestUnitManager.CreateNewTestUnit();
            unit.Parent = parent;
            unit.Title = title;
            unit.OrderPosition = orderPosition;
            unit.Store();
            return unit;
        }

        private static TestCase addCase(Project project, TestUnit parent, string title, int orderPosition)
        {
            var testCase = project.TestCaseManager.CreateNewTestCase();
            testCase.TestUnit = parent;
            testCase.Title = title;
            testCase.OrderPosition = orderPosition;
            testCase.Store();
            return testCase;
        }

        [Fact]
        public void Selected_cases_kept_in_tree_structure_stand_under_their_units_in_tree_order()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var login = addUnit(project, null, "Login", 0);
                var passwords = addUnit(project, login, "Passwords", 0);
                var logout = addUnit(project, null, "Logout", 1);
                // The cases are listed out of tree order and passed in reverse, so the expected
                // string can only come from the tree positions.
                var selected = new[]
                {
                    addCase(project, logout, "Logout button", 0),
                    addCase(project, login, "Remember me", 0),
                    addCase(project, passwords, "Wrong password", 1),
                    addCase(project, passwords, "Empty password", 0)
                };

                // A child unit comes before its parent's own cases: Passwords precedes the case
                // directly under Login. Within Passwords the case at position 0 comes before the
                // one at 1.
                var tree = TestUnitController.BuildTreeFromFlatTestCases(
                    new TestCaseCollection(selected.Reverse(), true).ToArray());

                Assert.Equal("Login(Passwords(Empty password,Wrong password,)Remember me,)Logout(Logout button,)",
                    string.Concat(tree.DirectChildren.Select(format)));
            }
        }

        /// <summary>
        /// A case node prints its title and a comma. A unit node prints its title and its children
        /// in parentheses, recursing through DirectChildren. The case is checked first, so a node
        /// with a case is printed as a case.
        /// </summary>
        private static string format(Ralvenor.VoyagerLibrary.Common.Collections.INode<SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnitOrCaseOrVariantHolder> node)
        {
            return node.Data.TestCase != null
                ? node.Data.TestCase.Title + ","
                : node.Data.TestUnit.Title + "(" + string.Concat(node.DirectChildren.Select(format)) + ")";
        }

        [Fact]
        public void A_test_case_keeps_the_test_cases_it_depends_upon()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = addUnit(project, null, "Login", 0);
                var first = addCase(project, unit, "Create account", 0);
                var second = addCase(project, unit, "Log in", 1);
                // Only the dependent case stores the link; after the reload the prerequisite case
                // has an empty list.
                second.DependsUponTestCaseIDs = new[] { first.ID };
                second.Store();

                // Closing and reloading makes the assertions read stored values.
                project.Close(null, false);
                project.Load(folder.Folder);

                Assert.Equal(new[] { first.ID }, project.TestCaseManager.GetTestCaseByID(second.ID).DependsUponTestCaseIDs);
                Assert.Empty(project.TestCaseManager.GetTestCaseByID(first.ID).DependsUponTestCaseIDs);
            }
        }
    }
}
