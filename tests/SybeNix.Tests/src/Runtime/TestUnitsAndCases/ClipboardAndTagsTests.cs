/*
 * Checks that tags, pasted copies of test cases and a moved test unit are stored the way the
 * clipboard and tag features need. Each test opens a fresh project in a ProjectFolder, which the
 * using block disposes at the end. It builds units with addUnit and cases on them, then acts on
 * them. Most assertions reread objects by ID through the managers, so they check what was stored
 * rather than the objects still held in memory.
 */
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Tags;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Xunit;

namespace SybeNix.Tests.Runtime.TestUnitsAndCases
{
    public class ClipboardAndTagsTests
    {
        /// <summary>
        /// Creates and stores a unit under parent, where null makes it a root unit. Store runs
        /// before the unit is returned, so callers can use its ID for lookups at once.
        /// </summary>
        private static TestUnit addUnit(Project project, TestUnit parent, string title)
        {
            var unit = project.TestUnitManager.CreateNewTestUnit();
            unit.Parent = parent;
            unit.Title = title;
            unit.Store();
            return unit;
        }

        [Fact]
        public void Tags_given_to_a_new_test_case_are_stored_with_it_and_not_given_to_the_next_one()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = addUnit(project, null, "Login");
                // The tags are set before the case's first Store. The test expects them back from
                // a reread by ID, and expects a second new case to start with no tags, so tag
                // state must not carry over from one created case to the next.
                TagHelper.SetTags("smoke, ui", testCase);
                testCase.Store();

                Assert.Equal("smoke, ui", project.TestCaseManager.GetTestCaseByID(testCase.ID).Tags.GetUserReadable());
                Assert.Empty(project.TestCaseManager.CreateNewTestCase().Tags);
            }
        }

        [Fact]
        public void A_pasted_copy_of_a_test_case_is_stored_with_its_copy_title()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = addUnit(project, null, "Login");
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.Store();

                // Copies the case into the same unit. The assertion compares the copy's title with
                // the stored title, so MakeCopyOfTitle is expected to store the changed title and
                // not only set it in memory.
                var copy = TestCaseCloneController.DeepClone(testCase, project, unit, AttributeMaterialization.Reluctant);
                DBObjectBase.MakeCopyOfTitle(copy);

                Assert.Equal(copy.Title, project.TestCaseManager.GetTestCaseByID(copy.ID).Title);
                Assert.NotEqual("Wrong password", copy.Title);
            }
        }

        [Fact]
        public void A_pasted_copy_of_a_test_case_has_its_attribute_values_and_tags()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = addUnit(project, null, "Login");
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "TC Attr";
                testCase.Store();
                // The attribute is fetched after the case has been stored and is stored on its
                // own. No Store follows SetTags, yet the copy read back by ID is expected to hold
                // the same tags.
                var attribute = testCase.GetAttribute("Priority", null);
                attribute.Value = "High";
                attribute.Store();
                TagHelper.SetTags("smoke, login", testCase);

                var copy = TestCaseCloneController.DeepClone(testCase, project, unit, AttributeMaterialization.Reluctant);

                // The attribute value of the copy is read through the attribute manager, not from
                // the copy object itself.
                Assert.Equal("High", project.AttributeManager.GetCumulatedAttributeValue(copy, "Priority"));
                Assert.Equal("smoke, login", project.TestCaseManager.GetTestCaseByID(copy.ID).Tags.GetUserReadable());
            }
        }

        [Fact]
        public void A_test_unit_moved_under_another_takes_its_descendants_to_the_new_path()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var target = addUnit(project, null, "Target");
                var moved = addUnit(project, null, "Moved");
                var child = addUnit(project, moved, "Child");
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = child;
                testCase.Store();

                // Only the moved unit is stored, yet both the child unit one level down and the
                // case two levels down are expected to have stored paths equal to those recomputed
                // from their moved parents.
                moved.Parent = target;
                moved.Store();

                Assert.Equal(HierarchyHelper.RecalculateMyHierarchyIDs(moved), project.TestUnitManager.GetTestUnitByID(child.ID).ParentHierarchyIDs);
                Assert.Equal(HierarchyHelper.RecalculateMyHierarchyIDs(child), project.TestCaseManager.GetTestCaseByID(testCase.ID).ParentHierarchyIDs);
            }
        }
    }
}
