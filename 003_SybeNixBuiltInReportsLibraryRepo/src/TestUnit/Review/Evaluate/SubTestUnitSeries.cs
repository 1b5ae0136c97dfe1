/*
 * Describes one chart series for a test unit: its title, path and band data points.
 */
using System.Collections.Generic;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
public class SubTestUnitSeries
{
  public string Title { get; set; }
  public string Path { get; set; }

  public List<SubTestUnitsBandDataitem> SubTestUnitsBandDataitems { get; set; }
}
