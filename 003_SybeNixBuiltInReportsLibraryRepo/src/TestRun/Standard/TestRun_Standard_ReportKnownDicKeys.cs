/*
 * Supplies the keys for each configuration page's settings in the parameter dictionary and
 * persistence. Each key is the class name and field name joined by a dot, for example
 * "TestRun_Standard_ReportKnownDicKeys.FormConfigSortColumn".
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  internal static class TestRun_Standard_ReportKnownDicKeys
  {
    public static readonly string FormConfigTestResults = $"{nameof(TestRun_Standard_ReportKnownDicKeys)}.{nameof(FormConfigTestResults)}";
    public static readonly string FormConfigDetailColumns = $"{nameof(TestRun_Standard_ReportKnownDicKeys)}.{nameof(FormConfigDetailColumns)}";
    public static readonly string FormConfigSortColumn = $"{nameof(TestRun_Standard_ReportKnownDicKeys)}.{nameof(FormConfigSortColumn)}";
    public static readonly string FormConfigFilter = $"{nameof(TestRun_Standard_ReportKnownDicKeys)}.{nameof(FormConfigFilter)}";

  }
}
