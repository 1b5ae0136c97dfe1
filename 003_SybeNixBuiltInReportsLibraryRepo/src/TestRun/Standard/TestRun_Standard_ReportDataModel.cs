/*
 * Holds one report data row: a string and an untyped, nullable value.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  public sealed class TestRun_Standard_ReportDataModel
  {
    public string Value1 { get; set; } = null!;
    public object? Value2 { get; set; } = null!;
  }
}
