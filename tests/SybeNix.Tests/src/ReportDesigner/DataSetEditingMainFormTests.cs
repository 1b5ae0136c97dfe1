/*
 * Tests for the report designer's data-set editing form and for how a connection gets its display
 * name. The first test fills a data definition from a temporary project's connection string and
 * hands it to the form with a new XtraReport. It then confirms with OK and reads the results back
 * from the definition object the form was given. The second test selects two grid rows and answers
 * the delete question automatically, so no one has to click. The last test calls the static naming
 * helper directly and needs no form.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.ReportDesigner.UI.DataSetEditing;
using SybeNix.ReportRuntime.Code;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Tests.Runtime;
using Xunit;
using ZetaLongPaths;

namespace SybeNix.Tests.ReportDesigner
{
    public class DataSetEditingMainFormTests
    {
        [Fact]
        public void The_designer_opens_on_the_project_handed_over_and_OK_stores_the_precalculation_choice()
        {
            // The folder, the report and the form are disposed in reverse order when the block
            // ends, so the form is already closed before its report and project folder go away.
            using (var folder = new ProjectFolder())
            using (var report = new XtraReport())
            using (var form = new DataSetEditingMainForm())
            {
                // The definition is built from the project's own connection string, so tables and
                // columns come from the test project's database.
                var connectionString = ProjectHelper.GetConnectionString(new ZlpFileOrDirectoryInfo(folder.Folder.FullName));
                var dataDefinition = new ZetaReportDesignerDataDefinition
                {
                    ConnectionString = connectionString,
                    ConnectionName = ZetaReportDesignerDataDefinition.GetConnectionName(connectionString)
                };

                // Show is needed so the form runs its load logic against the definition. Clicking
                // AcceptButton writes the form's choices back into dataDefinition, which is the
                // only place the asserts look.
                form.Initialize(dataDefinition, false, report);
                form.Show();
                form.AcceptButton.PerformClick();
                form.Close();

                // A project connection is expected to be named after its project folder, unlike
                // the SQL Server names in the last test.
                Assert.Equal(folder.Folder.Name, dataDefinition.ConnectionName);
                Assert.Equal(connectionString, dataDefinition.ConnectionString);
                // With nothing chosen on the form, OK is expected to store this precalculation
                // value.
                Assert.Equal("UseFromOriginalReport", dataDefinition.PreCalculationAreas);
                // Tables and query columns are read live through the stored connection string, so
                // this also proves the definition still reaches the database after OK.
                Assert.Contains("TestCases", dataDefinition.GetTableNames());
                Assert.Contains("Title", dataDefinition.GetQueryColumns("SELECT TOP 1 * FROM [TestCases]").Select(column => column.ColumnName));
            }
        }

        [Fact]
        public void Deleting_several_selected_queries_deletes_those_queries()
        {
            using (var folder = new ProjectFolder())
            using (var report = new XtraReport())
            using (var form = new DataSetEditingMainForm())
            using (var timer = new Timer { Interval = 50 })
            {
                var connectionString = ProjectHelper.GetConnectionString(new ZlpFileOrDirectoryInfo(folder.Folder.FullName));
                var dataDefinition = new ZetaReportDesignerDataDefinition
                {
                    ConnectionString = connectionString,
                    ConnectionName = ZetaReportDesignerDataDefinition.GetConnectionName(connectionString)
                };
                // Three queries with the same SQL; only their names tell them apart, so the final
                // assert can check by name.
                foreach (var name in new[] { "A", "B", "C" })
                {
                    dataDefinition.Queries.Add(new ZetaReportDesignerQueryDefinition { Name = name, Query = "SELECT * FROM [TestCases]" });
                }
                form.Initialize(dataDefinition, false, report);
                form.Show();
                // Find with true also searches nested containers, and Single fails the test unless
                // exactly one grid with that name exists.
                var view = (GridView)((GridControl)form.Controls.Find("queriesGridControl", true).Single()).MainView;
                // The selection is cleared first so only rows 0 and 1 are selected. With the grid
                // listing queries in the order they were added, these are A and B.
                view.ClearSelection();
                view.SelectRow(0);
                view.SelectRow(1);

                // Yes to the question whether to delete.
                timer.Tick += (s, e) => Application.OpenForms.OfType<MyMessageBoxTemplateForm>().FirstOrDefault()?
                    .Controls.OfType<Button>().Single(b => (DialogResult)b.Tag == DialogResult.Yes).PerformClick();
                // The delete button opens a modal message box, and PerformClick does not return
                // until that box closes. The Windows Forms timer ticks on this same thread inside
                // the modal loop, finds the box and clicks Yes. Before the box is open,
                // FirstOrDefault returns null and the tick does nothing.
                timer.Start();
                ((Button)form.Controls.Find("buttonDeleteQuery", true).Single()).PerformClick();
                // Stopping right after the click keeps later ticks from answering a box that
                // another step might open.
                timer.Stop();

                // Rows 0 and 1 were deleted, so only C remains.
                Assert.Equal(new[] { "C" }, dataDefinition.Queries.Select(query => query.Name));
            }
        }

        [Fact]
        public void An_SQL_Server_connection_is_named_by_its_database_and_server()
        {
            // With both a catalog and a server, the expected name is the catalog followed by the
            // server in parentheses. With only a server, as in the next line, the name is just the
            // server.
            Assert.Equal("Reports (dbserver)", ZetaReportDesignerDataDefinition.GetConnectionName("Data Source=dbserver;Initial Catalog=Reports;Integrated Security=True"));
            Assert.Equal("dbserver", ZetaReportDesignerDataDefinition.GetConnectionName("Server=dbserver"));
        }
    }
}
