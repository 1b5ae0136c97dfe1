using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare;
using SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard;
using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
using SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
using SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Helper;

/// <summary>
/// The built-in reports of one project: each report's generator registers it here.
/// </summary>
public class BuiltInReportCentral {
    public BuiltInReportCentral(Project project) {
        Project = project;
        TestPlan_Standard_ReportDataSourceGenerator.Init(this);
        TestPlan_Compare_ReportDataSourceGenerator.Init(this);
        TestRun_Standard_ReportDataSourceGenerator.Init(this);
        TestUnit_Evaluate_ReportDataSourceGenerator.Init(this);
        TestUnit_ReviewState_ReportDataSourceGenerator.Init(this);
    }

    public Project Project { get; }

    public List<BuiltInReportInfo> All { get; } = new List<BuiltInReportInfo>();

    public IEnumerable<BuiltInReportInfo> GetVisibleReports(string forTreeElementType) =>
        All.Where(r => r.IsVisible && r.ForTreeElementType == forTreeElementType);

    /// <summary>
    /// Creates the report, shows its settings dialog if it has one and fills it from the project.
    /// Null when the user cancels the dialog.
    /// </summary>
    public ReportBase CreateReport(IWin32Window window, BuiltInReportInfo info, User user, IDictionary<string, string> parameters) {
        var report = (ReportBase)Activator.CreateInstance(info.ReportType);
        if (info.ShowAdditionalBeforeDialog != null && !info.ShowAdditionalBeforeDialog(window, report, Project, user, parameters)) {
            report.Dispose();
            return null;
        }

        info.GenerateAndAssignDataSource(report, Project, user, parameters);
        return report;
    }
}
