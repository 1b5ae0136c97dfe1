/*
 * Opens the query edit window on a project query, which makes it list the project's tables. The
 * test then checks that disposing the window throws nothing and leaves it disposed.
 */
using DevExpress.XtraReports.UI;
using SybeNix.ReportDesigner.UI.DataSetEditing;
using SybeNix.ReportRuntime.Code;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Tests.Runtime;
using Xunit;
using ZetaLongPaths;

namespace SybeNix.Tests.ReportDesigner
{
    public class QueryEditFormTests
    {
        [Fact]
        public void A_query_window_that_listed_the_project_tables_closes_without_an_error()
        {
            using (var folder = new ProjectFolder())
            using (var report = new XtraReport())
            {
                var dataDefinition = new ZetaReportDesignerDataDefinition { ConnectionString = ProjectHelper.GetConnectionString(new ZlpFileOrDirectoryInfo(folder.Folder.FullName)) };
                // The form is not in a using block, so Dispose on the next lines is the step under
                // test, and any exception from it fails the test.
                var form = new QueryEditForm();
                form.Initialize(dataDefinition, new ZetaReportDesignerQueryDefinition { Name = "Cases", Query = "SELECT * FROM [TestCases]" }, report);
                form.Show();
                form.Dispose();
                Assert.True(form.IsDisposed);
            }
        }
    }
}
