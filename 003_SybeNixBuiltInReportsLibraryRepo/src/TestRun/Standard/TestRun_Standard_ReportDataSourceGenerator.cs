/*
 * Registers the standard test run report with the central list, shown for "TestRun" tree elements.
 * Data generation is handed to the report's own NotifyGenerateAndAssignDataSource. Before that, a
 * configuration dialog runs on the UI thread, and cancelling it returns false to stop the report.
 */
using System.Windows.Forms;

using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  public static class TestRun_Standard_ReportDataSourceGenerator
  {
    public static void Init(BuiltInReportCentral central)
    {
      central.All.Add(new BuiltInReportInfo
      {
        Name = ReportResources.TestRun_Standard_Report,
        ReportType = typeof(TestRun_Standard_Report),
        GenerateAndAssignDataSource = (report, project, user, parameters) =>
        {
          report.NotifyGenerateAndAssignDataSource(project, user, parameters);
        },
        ShowAdditionalBeforeDialog = (window, report, project, user, parameters) =>
        {
          // Stays true for any dialog result other than Cancel.
          bool result = true;
          // Blocks until the dialog closes, so result is final before it is returned.
          Ralvenor.VoyagerLibrary.WinForms.Common.FormHelper.InvokeBlockingOnUiThread((Control)window, () =>
          {
            using var form = new TestRun_Standard_ReportConfigurationForm();
            form.Initialize(report, project, user, parameters);
            if (form.ShowDialog(window) == DialogResult.Cancel)
              result = false;
          });
          return result;
        },
        ForTreeElementType = "TestRun",
        IsVisible = true
      });
    }
  }
}
