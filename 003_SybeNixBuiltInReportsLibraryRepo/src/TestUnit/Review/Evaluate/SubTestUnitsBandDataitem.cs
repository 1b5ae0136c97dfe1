/*
 * One band data point: an argument label, an integer value and an integer colour.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
public class SubTestUnitsBandDataitem
{
  public string Argument { get; set; }
  public int Value { get; set; }
  public int Color { get; set; }
}
