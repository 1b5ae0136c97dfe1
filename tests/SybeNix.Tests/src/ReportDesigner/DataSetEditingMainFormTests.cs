using System.Linq;
using DevExpress.XtraReports.UI;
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
            using (var folder = new ProjectFolder())
            using (var report = new XtraReport())
            using (var form = new DataSetEditingMainForm())
            {
                var connectionString = ProjectHelper.GetConnectionString(new ZlpFileOrDirectoryInfo(folder.Folder.FullName));
                var dataDefinition = new ZetaReportDesignerDataDefinition
                {
                    ConnectionString = connectionString,
                    ConnectionName = ZetaReportDesignerDataDefinition.GetConnectionName(connectionString)
                };

                form.Initialize(dataDefinition, false, report);
                form.Show();
                form.AcceptButton.PerformClick();
                form.Close();

                Assert.Equal(folder.Folder.Name, dataDefinition.ConnectionName);
                Assert.Equal(connectionString, dataDefinition.ConnectionString);
                Assert.Equal("UseFromOriginalReport", dataDefinition.PreCalculationAreas);
                Assert.Contains("TestCases", dataDefinition.GetTableNames());
                Assert.Contains("Title", dataDefinition.GetQueryColumns("SELECT TOP 1 * FROM [TestCases]").Select(column => column.ColumnName));
            }
        }

        [Fact]
        public void An_SQL_Server_connection_is_named_by_its_database_and_server()
        {
            Assert.Equal("Reports (dbserver)", ZetaReportDesignerDataDefinition.GetConnectionName("Data Source=dbserver;Initial Catalog=Reports;Integrated Security=True"));
            Assert.Equal("dbserver", ZetaReportDesignerDataDefinition.GetConnectionName("Server=dbserver"));
        }
    }
}
