using System.Globalization;

namespace SybeNix.BuiltInReportsLibrary.Reports.Base;

/// <summary>
/// The parameters a report is started with (named by ReportParameterStandardNames), read into
/// typed values.
/// </summary>
public class DataSourceTypedParameters {
    public DataSourceTypedParameters(IDictionary<string, string> parameters) {
        if (parameters == null) {
            return;
        }

        if (parameters.TryGetValue(ReportParameterStandardNames.ElementID, out var id)) {
            ElementID = int.Parse(id, CultureInfo.InvariantCulture);
        }

        parameters.TryGetValue(ReportParameterStandardNames.InlineImagesBaseUrl, out var baseUrl);
        InlineImagesBaseUrl = baseUrl;
    }

    public int ElementID { get; }

    public string InlineImagesBaseUrl { get; }
}
