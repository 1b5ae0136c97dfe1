/*
 * Round-trips test cases through the XML export and import. First a quick style with one field is
 * set up, then a unit holding a plain case and a quick case. The plain case has HTML steps and a
 * "Priority" attribute; the quick case has two quick rows. TestCaseUniversalExporter writes all
 * this to a file in the temporary project folder. TestCaseNativeXmlImporter then reads that file
 * into a second unit, and the test checks titles, steps, the attribute, the quick flag and the row
 * texts. Host.CurrentInstance is swapped for the test and set back at the end.
 */
using System.IO;
using System.Linq;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Excel;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Universal;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class TestCaseExportImportTests
    {
        [Fact]
        public void Test_cases_exported_to_xml_come_back_with_their_texts_attributes_and_quick_rows()
        {
            // The current host is kept so the one installed below can be undone before the folder
            // is disposed.
            var previous = Host.CurrentInstance;
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // From here on, anything that reads Host.CurrentInstance gets a host for this
                // test's project.
                Host.CurrentInstance = new ProjectHost(project);
                var style = project.QuickManager.CreateNewQuickStyle();
                style.Name = "Steps";
                style.Store();
                // The style has a single field, of main type Step_Input. The quick rows below rely
                // on this: each row's Cells must hold exactly one entry for Single() to succeed.
                var action = project.QuickManager.CreateNewQuickStyleField();
                action.QuickStyle = style;
                action.Name = "Action";
                action.FieldMainType = QuickStyleFieldMainType.Step_Input;
                action.Store();

                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                // HTML markup in the steps must come back unchanged after the import, as the check
                // further down compares it verbatim.
                var plain = addCase(project, unit, "Wrong password", "<p>Type <b>xyz</b></p>");
                // GetAttribute is called with the case and the attribute name, then stored with
                // the value "High" that the import must carry over.
                var attribute = project.AttributeManager.GetAttribute(plain, "Priority", null);
                attribute.Value = "High";
                attribute.Store();
                // No steps text is given: the quick case's content lives in its quick rows
                // instead.
                var quick = addCase(project, unit, "Lockout", null);
                quick.IsQuick = true;
                quick.QuickStyle = style;
                quick.Store();
                foreach (var text in new[] { "Fail three times", "See the lock message" })
                {
                    var row = project.TestCaseManager.CreateNewTestCaseQuickRow();
                    row.Variant = quick.PrimaryVariant;
                    // The text length serves as the order position: "Fail three times" gets 16 and
                    // "See the lock message" gets 20, so the two rows are distinct and in a fixed
                    // order.
                    row.OrderPosition = text.Length;
                    row.Store();
                    // The row is stored before EnsureCells is called on it. The cells are then
                    // read back through Cells.
                    row.EnsureCells();
                    var cell = row.Cells.Single();
                    // ValueRaw and Value get the same text. ValueRaw is what the test compares
                    // after the import.
                    cell.ValueRaw = cell.Value = text;
                    cell.Store();
                }

                var file = Path.Combine(folder.Folder.FullName, "export.xml");
                // The export covers the parent unit and writes XML with the listed columns.
                // QuickRows and Attributes are included so those parts reach the file.
                var result = new TestCaseUniversalExporter().Export(null, new TestCaseUniversalExportInformation
                {
                    SybeNixProject = project,
                    ParentTestUnit = unit,
                    ExportMode = TestCaseUniversalExportMode.Xml,
                    ExportFilePath = file,
                    Columns = new[] { TestCaseUniversalExportColumn.TestCaseTitle, TestCaseUniversalExportColumn.TestCaseID, TestCaseUniversalExportColumn.TestCaseTestSteps,
                        TestCaseUniversalExportColumn.Attributes, TestCaseUniversalExportColumn.QuickRows }
                });
                Assert.Equal(3, result.NumberOfExportedTestCases);

                var target = project.TestUnitManager.CreateNewTestUnit();
                target.Title = "Imported";
                // The target unit gets the exported quick style as its default for new test cases,
                // so the imported quick case has that style available.
                target.DefaultQuickStyleForNewTestCases = style;
                target.Store();
                // "[" and "]" are put around each imported title, so "Lockout" comes back as
                // "[Lockout]".
                var imported = new TestCaseNativeXmlImporter(project).Import(target, new FileInfo(file), "[", "]");
                // ImportedRowCount is 2: one for each case that comes back into the target unit.
                Assert.Equal(2, imported.ImportedRowCount);

                // Sorted by title, "[Lockout]" comes before "[Wrong password]". So cases[0] is the
                // quick case and cases[1] is the plain one.
                var cases = target.ChildTestCases.OrderBy(c => c.Title).ToArray();
                Assert.Equal(new[] { "[Lockout]", "[Wrong password]" }, cases.Select(c => c.Title));
                Assert.Equal("<p>Type <b>xyz</b></p>", cases[1].PrimaryVariant.TestStepsDescription);
                // The attribute value is read through GetCumulatedAttributeValue on the imported
                // plain case.
                Assert.Equal("High", project.AttributeManager.GetCumulatedAttributeValue(cases[1], "Priority"));
                Assert.True(cases[0].IsQuick);
                // The row texts are sorted before comparing, so only the set of cell values is
                // checked, not the imported order.
                Assert.Equal(new[] { "Fail three times", "See the lock message" },
                    cases[0].PrimaryVariant.QuickRows.Select(r => r.Cells.Single().ValueRaw).OrderBy(v => v));
                Host.CurrentInstance = previous;
            }
        }

        /// <summary>
        /// Creates a case under the unit and gives it a primary variant holding the steps text,
        /// which may be null. The case is stored before the variant refers to it. PrimaryVariant
        /// lookups in the test depend on IsPrimary being set here.
        /// </summary>
        internal static TestCase addCase(SybeNix.Runtime.Code.BusinessLogic.Projects.Project project, SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit unit, string title, string steps)
        {
            var testCase = project.TestCaseManager.CreateNewTestCase();
            testCase.TestUnit = unit;
            testCase.Title = title;
            testCase.Store();
            var variant = project.TestCaseManager.CreateNewTestCaseVariant();
            variant.TestCase = testCase;
            variant.IsPrimary = true;
            variant.TestStepsDescription = steps;
            variant.Store();
            return testCase;
        }
    }
}
