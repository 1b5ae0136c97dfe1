/*
 * Tests of the test case export and the recalculation before it, each run in a new project under
 * the temp folder that ProjectFolder deletes when disposed. addCase builds each test's data; the
 * tests then read the table from TestCaseExportController and check its columns and row order.
 */
using System.Linq;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using Xunit;

namespace SybeNix.Tests.Runtime.TestUnitsAndCases
{
    public class TestCaseExportTests
    {
        /// <summary>
        /// Each call creates and stores a fresh unit, so two calls give two units, then stores one
        /// case attached to it.
        /// </summary>
        internal static TestCase addCase(Project project, string unitTitle, string title)
        {
            var unit = project.TestUnitManager.CreateNewTestUnit();
            unit.Title = unitTitle;
            unit.Store();
            var testCase = project.TestCaseManager.CreateNewTestCase();
            testCase.TestUnit = unit;
            testCase.Title = title;
            testCase.Store();
            return testCase;
        }

        [Fact]
        public void Recalculating_before_an_export_goes_on_while_the_export_answers_Continue()
        {
            using (var folder = new ProjectFolder())
            {
                var testCase = addCase(folder.Project, "Login", "Wrong password");
                // The callback always answers Continue, so recalculation of the unit runs through.
                new ProjectContextRecalculatorTestUnit(folder.Project, _ => CancelMode.Continue).RecalculateCalculatedValues(testCase.TestUnit);
                // The unit is read back by ID; as the project's only unit its heading number is
                // expected to be "1".
                Assert.Equal("1", folder.Project.TestUnitManager.GetTestUnitByID(testCase.TestUnitID).HeadingNumber);
            }
        }

        [Fact]
        public void Without_a_unit_the_export_table_holds_the_cases_of_the_whole_tree()
        {
            using (var folder = new ProjectFolder())
            {
                addCase(folder.Project, "Login", "Wrong password");
                addCase(folder.Project, "Logout", "Session ends");
                // With null for the unit the table holds every case, in the order they were added.
                var table = new TestCaseExportController(folder.Project).GenerateExportDataTable(null, null);
                Assert.Equal(new[] { "Wrong password", "Session ends" }, table.Rows.Cast<System.Data.DataRow>().Select(row => (string)row["TestCase_Title"]));
            }
        }

        [Fact]
        public void The_export_table_names_who_created_and_changed_a_case_and_its_requirement_chapter()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var user = project.UserManager.CreateNewUser();
                user.SamName = "anna";
                user.Store();
                // Set before addCase; the assertions below expect the case's created and modified
                // columns to read "anna".
                project.Settings.CurrentUser = user;
                var testCase = addCase(project, "Login", "Wrong password");
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Store();
                var chapter = project.RequirementsManager.CreateNewReqChapter();
                chapter.Document = document;
                chapter.Store();
                // This link is what puts the chapter's ID into the case's row.
                new ChainingManager(project).LinkChainElementToOtherChainElement(testCase, chapter);

                var row = new TestCaseExportController(project).GenerateExportDataTable(testCase.TestUnit, null).Rows[0];
                Assert.Equal("anna", row["TestVariant_UserCreated"]);
                Assert.Equal("anna", row["TestVariant_UserModified"]);
                // The column holds the ID as text, hence ToString.
                Assert.Equal(chapter.ID.ToString(), row["ReqChapter_ID"]);
            }
        }
    }
}
