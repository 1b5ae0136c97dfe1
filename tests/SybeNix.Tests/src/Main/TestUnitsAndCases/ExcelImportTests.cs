/*
 * Tests the Excel import of test cases. The first two tests write a DataTable into a workbook with
 * Aspose.Cells, save it as an xlsx file in a temporary project folder, and map its columns to
 * destinations. They then run TestCaseExcelImportController.Import under a test unit and check the
 * units, test cases and attributes created. Both point Host.CurrentInstance at a ProjectHost for
 * that project and restore the previous host afterwards. The third test drives
 * ImportTestCasesFromExcelWizardForm page by page, reading its private controls by reflection and
 * pumping messages after each step, with PersistanceHelper.Storage pointed at a settings file in
 * the project folder until the finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Cells;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Excel;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Tests.Main.AppHost;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class ExcelImportTests
    {
        [Fact]
        public void Rows_of_a_worksheet_become_test_cases_in_the_units_their_hierarchy_column_names()
        {
            var previous = Host.CurrentInstance;
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The import runs against this host, which wraps the folder's project.
                Host.CurrentInstance = new ProjectHost(project);
                var data = new DataTable("Cases");
                foreach (var column in new[] { "Area", "Name", "Steps", "Priority" })
                {
                    data.Columns.Add(column, typeof(string));
                }

                // The hierarchy cell lists unit titles separated by semicolons. "Login; Passwords"
                // puts the case in Passwords under Login, and the space before Passwords does not
                // appear in the title.
                data.Rows.Add("Login; Passwords", "Wrong password", "Type a wrong password", "High");
                // Same first level as the row above, so both rows share one Login unit, and Logout
                // sits directly in it.
                data.Rows.Add("Login", "Logout", "Press logout", "Low");
                var workbook = new Workbook();
                // The default worksheet is removed, so "Cases" is the workbook's only sheet.
                workbook.Worksheets.Clear();
                // The column names are written to the first row with the data below them, matching
                // FirstRowContainsHeader.
                workbook.Worksheets.Add("Cases").Cells.ImportDataTable(data, true, 0, 0, true);
                var file = new FileInfo(Path.Combine(folder.Folder.FullName, "cases.xlsx"));
                workbook.Save(file.FullName, FileFormatType.Xlsx);

                var root = project.TestUnitManager.CreateNewTestUnit();
                root.Title = "Imported";
                root.Store();
                var associations = new ExcelImportAssociationInformationCollection();
                // Each column maps by its header name to one destination. The attribute name is
                // the column name, so Priority values land in an attribute called Priority.
                foreach (var (source, destination) in new[] { ("Area", ExcelImportDestinationFieldType.Hierarchy), ("Name", ExcelImportDestinationFieldType.TestCaseName),
                             ("Steps", ExcelImportDestinationFieldType.TestCaseTestSteps), ("Priority", ExcelImportDestinationFieldType.Attribute) })
                {
                    associations.Add(new ExcelImportAssociationInformation { SourceFieldName = source, SourceFieldType = ExcelImportSourceFieldType.Field, DestinationFieldType = destination, DestinationAttributeName = source });
                }

                // RowCount counts the data rows only, not the header.
                var result = new TestCaseExcelImportController(project).Import(new ExcelImportInformation
                {
                    Project = project, ParentTestUnit = root, SourceFilePath = file, SheetRangeName = "Cases", FirstRowContainsHeader = true, RowCount = 2,
                    Associations = associations
                }, null);

                Assert.Equal(2, result.ImportedRowCount);
                // Single checks that both rows share the one Login unit directly under the root.
                var login = root.ChildTestUnits.Single();
                Assert.Equal("Login", login.Title);
                Assert.Equal("Logout", login.ChildTestCases.Single().Title);
                var wrong = login.ChildTestUnits.Single(u => u.Title == "Passwords").ChildTestCases.Single();
                Assert.Equal("Wrong password", wrong.Title);
                // Contains, since the steps only need to appear within the primary variant's steps
                // description.
                Assert.Contains("Type a wrong password", wrong.PrimaryVariant.TestStepsDescription);
                // The value is read as the test case's cumulated attribute value.
                Assert.Equal("High", project.AttributeManager.GetCumulatedAttributeValue(wrong, "Priority"));
                Host.CurrentInstance = previous;
            }
        }

        [Fact]
        public void An_attribute_column_new_to_the_project_gets_one_style_field_of_its_name_for_all_rows()
        {
            var previous = Host.CurrentInstance;
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                Host.CurrentInstance = new ProjectHost(project);
                var data = new DataTable("Cases");
                data.Columns.Add("Name", typeof(string));
                // Reviewer is not yet an attribute of the project.
                data.Columns.Add("Reviewer", typeof(string));
                data.Rows.Add("Wrong password", "Anna");
                data.Rows.Add("Logout", "Ben");
                var workbook = new Workbook();
                workbook.Worksheets.Clear();
                workbook.Worksheets.Add("Cases").Cells.ImportDataTable(data, true, 0, 0, true);
                var file = new FileInfo(Path.Combine(folder.Folder.FullName, "cases.xlsx"));
                workbook.Save(file.FullName, FileFormatType.Xlsx);

                var root = project.TestUnitManager.CreateNewTestUnit();
                root.Title = "Imported";
                root.Store();
                var associations = new ExcelImportAssociationInformationCollection
                {
                    new ExcelImportAssociationInformation { SourceFieldName = "Name", SourceFieldType = ExcelImportSourceFieldType.Field, DestinationFieldType = ExcelImportDestinationFieldType.TestCaseName },
                    new ExcelImportAssociationInformation { SourceFieldName = "Reviewer", SourceFieldType = ExcelImportSourceFieldType.Field, DestinationFieldType = ExcelImportDestinationFieldType.Attribute, DestinationAttributeName = "Reviewer" }
                };

                new TestCaseExcelImportController(project).Import(new ExcelImportInformation
                {
                    Project = project, ParentTestUnit = root, SourceFilePath = file, SheetRangeName = "Cases", FirstRowContainsHeader = true, RowCount = 2,
                    Associations = associations
                }, null);

                // Collects the fields of every attribute style in the project.
                var fields = project.AttributeManager.GetAllAttributeStyles().SelectMany(style => project.AttributeManager.GetAttributeStyleFields(style)).ToList();
                // Exactly one field named Reviewer, although two rows carry a value for it.
                Assert.Single(fields, field => field.Name == "Reviewer");
                // OrderBy on a bool sorts false first, so Wrong password comes before Logout and
                // their values read Anna, then Ben.
                Assert.Equal(new[] { "Anna", "Ben" }, root.ChildTestCases.OrderBy(c => c.Title == "Logout").Select(c => project.AttributeManager.GetCumulatedAttributeValue(c, "Reviewer")));
                Host.CurrentInstance = previous;
            }
        }

        [Fact]
        public void The_wizard_keeps_the_associations_when_the_user_goes_back_and_changes_the_header_option()
        {
            var storage = PersistanceHelper.Storage;
            using (var hostProject = new MainHostProject())
            using (var wizard = new ImportTestCasesFromExcelWizardForm())
            {
                var folder = hostProject.MainHost.CurrentProject.BaseFolderPath.FullName;
                // Settings the wizard writes go to a file in the project folder. The previous
                // storage is put back in finally.
                PersistanceHelper.Storage = new PersistentXmlFilePairStorage { FilePath = Path.Combine(folder, "settings.xml") };
                var data = new DataTable("Cases");
                data.Columns.Add("Name", typeof(string));
                data.Rows.Add("Wrong password");
                var workbook = new Workbook();
                workbook.Worksheets.Clear();
                workbook.Worksheets.Add("Cases").Cells.ImportDataTable(data, true, 0, 0, true);
                workbook.Save(Path.Combine(folder, "cases.xlsx"), FileFormatType.Xlsx);
                // Reads the wizard's private fields by reflection, so controls are found by field
                // name rather than through Controls.
                T find<T>(string name) where T : Control => (T)typeof(ImportTestCasesFromExcelWizardForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
                // The query is evaluated anew at each use, so the buttons are those of the page
                // shown at that time.
                var buttons = find<Control>("wizardControl").Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                // The preview follows an option change after half a second.
                void pump()
                {
                    // About one second in all (40 times 25 ms), which covers the half-second delay
                    // of the preview.
                    for (var i = 0; i < 40; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
                }
                void click(string text)
                {
                    buttons.Single(b => b.Text == text).PerformClick();
                    pump();
                }
                var header = find<CheckEdit>("firstRowContainsHeadlineCheckBox");
                var associations = find<TreeList>("associationsTreeView");
                // Shows each association node as "source > destination", taken from its first two
                // columns.
                string[] shown() => associations.Nodes.Cast<TreeListNode>().Select(n => n[0] + " > " + n[1]).ToArray();
                try
                {
                    wizard.Initialize(null);
                    wizard.Show();
                    // The path of the saved workbook is entered before the first Next.
                    find<Control>("sourceFilePathTextBox").Text = Path.Combine(folder, "cases.xlsx");
                    click("Next >");
                    // The header option is set on the first page, before the source fields are
                    // read.
                    header.Checked = true;
                    pump();
                    click("Next >");
                    var sources = find<TreeList>("sourceFieldsTreeView");
                    // Connects the Name column to the test case name destination, as a user would
                    // by focusing both and pressing the connect button.
                    sources.FocusedNode = sources.Nodes.Cast<TreeListNode>().Single(n => (string)n[0] == "Name");
                    var destinations = find<TreeList>("destinationFieldsTreeView");
                    destinations.FocusedNode = destinations.Nodes.Cast<TreeListNode>().Single(n => Equals(n.Tag, ExcelImportDestinationFieldType.TestCaseName));
                    find<Button>("buttonConnect").PerformClick();
                    // Snapshot of the associations before going back.
                    var before = shown();
                    click("< Back");
                    // The option is turned off and on again, with messages pumped after each
                    // change so that each preview update takes place.
                    header.Checked = false;
                    pump();
                    header.Checked = true;
                    pump();
                    click("Next >");

                    // Ensures the snapshot holds the Name association, so the equality below
                    // cannot pass on two empty lists.
                    Assert.Contains(before, a => a.StartsWith("Name"));
                    Assert.Equal(before, shown());
                }
                finally
                {
                    PersistanceHelper.Storage = storage;
                }
            }
        }
    }
}
