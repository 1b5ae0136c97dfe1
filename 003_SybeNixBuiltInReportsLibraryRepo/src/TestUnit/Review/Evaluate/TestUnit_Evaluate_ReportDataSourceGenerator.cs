/*
 * Registers the test unit evaluation report with the central report list, offering it for
 * "TestUnit" tree elements and delegating data source generation to the report's own base-class
 * handler.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate
{
    #region Using Directives

    using SybeNix.BuiltInReportsLibrary.Helper;
    using SybeNix.BuiltInReportsLibrary.Reports.Base;

    #endregion

    public static class TestUnit_Evaluate_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            // The lambda casts to ReportBase, so the report passed in must derive from it;
            // visibility is read from the review setting once, at registration.
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestUnit_Evaluate_Report,
                ReportType = typeof(TestUnit_Evaluate_Report),
                GenerateAndAssignDataSource = (report, project, user, parameters) =>
                {
                    ((ReportBase)report).NotifyGenerateAndAssignDataSource(project, user, parameters);
                },
                ForTreeElementType = "TestUnit",
                IsVisible = central.Project.Settings.ReviewSettings.EnableReview
            });
        }
    }
}
