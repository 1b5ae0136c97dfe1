/*
 * Holds the report's filter setting as a single string.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  internal sealed class TestRun_Standard_ReportFormConfigFilter
  {
    public string FilterString { get; set; } = null!;
  }
}
