/*
 * Holds the test result IDs to include in the report and a ShowEmpty flag.
 */
using System.Collections.Generic;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  internal sealed class TestRun_Standard_ReportFormConfigTestResults
  {
    public List<int> TestResultIDsToShowInReport { get; set; } = null!;
    public bool ShowEmpty { get; set; }
  }
}
