using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Helper;

public delegate void GenerateAndAssignDataSourceHandler(ReportBase report, Project project, User user, IDictionary<string, string> parameters);

/// <summary>
/// Returns false when the user cancels, which stops the report.
/// </summary>
public delegate bool ShowAdditionalBeforeDialogHandler(IWin32Window window, ReportBase report, Project project, User user, IDictionary<string, string> parameters);

/// <summary>
/// One built-in report as offered on the tree elements of one type (see ForTreeElementTypes).
/// </summary>
public class BuiltInReportInfo {
    public string Name { get; set; }

    public Type ReportType { get; set; }

    public GenerateAndAssignDataSourceHandler GenerateAndAssignDataSource { get; set; }

    public ShowAdditionalBeforeDialogHandler ShowAdditionalBeforeDialog { get; set; }

    public string ForTreeElementType { get; set; }

    public bool IsVisible { get; set; }
}
