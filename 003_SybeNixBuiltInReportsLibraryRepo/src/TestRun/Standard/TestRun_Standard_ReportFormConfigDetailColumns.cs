/*
 * Holds the detail column names to show in the report and a flag for hiding rows with no values.
 */
using System.Collections.Generic;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  internal sealed class TestRun_Standard_ReportFormConfigDetailColumns
  {
    public List<string> DetailColumnsToShowInReport { get; set; } = null!;
    public bool HideRowsWithNoValues { get; set; }
  }
}
