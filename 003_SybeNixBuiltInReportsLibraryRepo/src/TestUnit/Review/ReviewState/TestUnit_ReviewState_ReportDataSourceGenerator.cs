/*
 * Registers one review-state report with the central catalogue three times, once for each tree
 * element type: TestUnit, TestUnitRoot and TestCase. The three entries differ only in
 * ForTreeElementType. Each one hands data-source generation back to the report instance through
 * NotifyGenerateAndAssignDataSource, passing project, user and parameters unchanged. Visibility
 * follows the project's review setting as it stands when Init runs.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState;

public static class TestUnit_ReviewState_ReportDataSourceGenerator
{
  /// <summary>
  /// Needs central.Project and its settings to be set before the call, because every entry reads
  /// the review flag from them.
  /// </summary>
  public static void Init(BuiltInReportCentral central)
  {
    //TestUnits_Evaluate
    central.All.Add(new BuiltInReportInfo
    {
      Name = ReportResources.TestUnit_ReviewState_Report,
      ReportType = typeof(TestUnit_ReviewState_Report),
      GenerateAndAssignDataSource = (report, project, user, parameters) =>
      {
        // The lambda does no work of its own, so the report type decides what data it loads.
        report.NotifyGenerateAndAssignDataSource(project, user, parameters);
      },
      ForTreeElementType = "TestUnit",
      IsVisible = central.Project.Settings.ReviewSettings.EnableReview
    });

    //TestUnits_Evaluate
    central.All.Add(new BuiltInReportInfo
    {
      Name = ReportResources.TestUnit_ReviewState_Report,
      ReportType = typeof(TestUnit_ReviewState_Report),
      GenerateAndAssignDataSource = (report, project, user, parameters) =>
      {
        report.NotifyGenerateAndAssignDataSource(project, user, parameters);
      },
      ForTreeElementType = "TestUnitRoot",
      IsVisible = central.Project.Settings.ReviewSettings.EnableReview
    });

    //TestUnits_Evaluate
    central.All.Add(new BuiltInReportInfo
    {
      Name = ReportResources.TestUnit_ReviewState_Report,
      ReportType = typeof(TestUnit_ReviewState_Report),
      GenerateAndAssignDataSource = (report, project, user, parameters) =>
      {
        report.NotifyGenerateAndAssignDataSource(project, user, parameters);
      },
      ForTreeElementType = "TestCase",
      IsVisible = central.Project.Settings.ReviewSettings.EnableReview
    });

  }
}
