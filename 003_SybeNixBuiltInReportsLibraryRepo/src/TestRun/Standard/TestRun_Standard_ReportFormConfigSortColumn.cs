/*
 * Sort setting serialized to JSON by the sorting control: one column name or null, and a
 * descending flag.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  internal sealed class TestRun_Standard_ReportFormConfigSortColumn
  {
    public string? DetailColumnToSortByInReport { get; set; }
    public bool Descending { get; set; }
  }
}
