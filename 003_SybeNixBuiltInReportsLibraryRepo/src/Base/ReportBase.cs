using System.Globalization;
using DevExpress.XtraReports.UI;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.Base;

/// <summary>
/// A built-in report: it fills its data source itself from the project, the user and the
/// parameters it is started with, and completes its content just before it prints.
/// </summary>
public class ReportBase : XtraReport {
    public ReportBase() {
        BeforePrint += (sender, e) => BeforeReportPrint();
    }

    public void NotifyGenerateAndAssignDataSource(Project project, User user, IDictionary<string, string> parameters) {
        OnNotifyGenerateAndAssignDataSource(project, user, new DataSourceTypedParameters(parameters));
    }

    protected virtual void OnNotifyGenerateAndAssignDataSource(Project project, User user, DataSourceTypedParameters parameters) {
    }

    protected virtual void BeforeReportPrint() {
    }

    protected static bool IsDataUri(string url) => url.StartsWith("data:", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Report units are hundredths of an inch; pixels are taken at 96 DPI.
    /// </summary>
    protected static int ConvertFromReportUnitsToPixel(float value) => (int)Math.Round(value * 96F / 100F);

    protected static string AppendParamToUrl(string url, string name, object value) =>
        url + (url.Contains("?") ? "&" : "?") + Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture));

    /// <summary>
    /// A relative inline image URL (as rich text stores it) is made absolute against the
    /// InlineImagesBaseUrl parameter; absolute and data URLs stay as they are.
    /// </summary>
    protected static string NormalizeInlineImageUrlForReporting(string url, DataSourceTypedParameters parameters) {
        var baseUrl = parameters.InlineImagesBaseUrl;
        if (IsDataUri(url) || Uri.IsWellFormedUriString(url, UriKind.Absolute) || string.IsNullOrEmpty(baseUrl)) {
            return url;
        }

        return baseUrl.TrimEnd('/') + "/" + url.TrimStart('/');
    }
}
