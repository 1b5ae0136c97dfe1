/*
 * Registers the test plan comparison report with the report central by building a descriptor with
 * its display name, report type, visible flag, "TestPlan" tree element type and data source
 * callback, then appending it to the central's list.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare
{
	public static class TestPlan_Compare_ReportDataSourceGenerator
	{
		public static void Init(BuiltInReportCentral central)
		{
			BuiltInReportInfo reportInfo = new BuiltInReportInfo
			{
				Name = ReportResources.TestPlan_Compare_Report,
				ReportType = typeof(TestPlan_Compare_Report),
				GenerateAndAssignDataSource = (
					ReportBase report,
					Project project,
					User user,
					System.Collections.Generic.IDictionary<string, string> parameters) =>
					{
						// The callback hands generation to the report instance itself, passing
						// project, user and parameters through unchanged.
						report.NotifyGenerateAndAssignDataSource(project, user, parameters);
					},
				ForTreeElementType = "TestPlan",
				IsVisible = true
			};
			central.All.Add(reportInfo);
			return;
		}
	}
}
