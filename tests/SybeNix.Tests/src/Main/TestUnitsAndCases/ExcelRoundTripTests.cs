/*
 * Exports three test cases of a unit to an xlsx file with only the title column, then imports that
 * file into another unit. The import sets no RowCount, so the test checks that the importer then
 * reads every data row below the header: three rows exported must become three test cases. The
 * import maps the exported column TestCase_Title to the test case name and reads the sheet named
 * Test cases, which are the names the exporter is expected to write.
 */
using System.IO;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Excel;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Universal;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class ExcelRoundTripTests
    {
        [Fact]
        public void An_exported_sheet_of_n_test_cases_imported_with_no_row_count_makes_n_test_cases()
        {
            var previous = Host.CurrentInstance;
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                Host.CurrentInstance = new ProjectHost(project);
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                foreach (var title in new[] { "Wrong password", "Password reset", "Logout" })
                {
                    var testCase = project.TestCaseManager.CreateNewTestCase();
                    testCase.TestUnit = unit;
                    testCase.Title = title;
                    testCase.Store();
                }

                var file = Path.Combine(folder.Folder.FullName, "export.xlsx");
                // The callback always returns CancelMode.Continue, so the export is never asked to
                // stop partway.
                new TestCaseUniversalExporter().Export(_ => CancelMode.Continue, new TestCaseUniversalExportInformation
                {
                    SybeNixProject = project, ParentTestUnit = unit, ExportMode = TestCaseUniversalExportMode.Xlsx, ExportFilePath = file,
                    Columns = new[] { TestCaseUniversalExportColumn.TestCaseTitle }
                });

                var target = project.TestUnitManager.CreateNewTestUnit();
                target.Title = "Imported";
                target.Store();
                var associations = new ExcelImportAssociationInformationCollection
                {
                    new ExcelImportAssociationInformation { SourceFieldName = "TestCase_Title", SourceFieldType = ExcelImportSourceFieldType.Field, DestinationFieldType = ExcelImportDestinationFieldType.TestCaseName }
                };
                // RowCount is not set here, unlike the imports in ExcelImportTests, and this is
                // the case the test name describes.
                var result = new TestCaseExcelImportController(project).Import(new ExcelImportInformation
                {
                    Project = project, ParentTestUnit = target, SourceFilePath = new FileInfo(file), SheetRangeName = "Test cases", FirstRowContainsHeader = true,
                    Associations = associations
                }, null);

                Assert.Equal(3, result.ImportedRowCount);
                // Titles are sorted before they are compared, so the order in which the import
                // creates the cases does not matter.
                Assert.Equal(new[] { "Logout", "Password reset", "Wrong password" }, target.ChildTestCases.Select(c => c.Title).OrderBy(t => t));
                Host.CurrentInstance = previous;
            }
        }
    }
}
