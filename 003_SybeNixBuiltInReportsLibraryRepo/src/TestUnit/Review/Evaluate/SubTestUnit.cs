/*
 * Holds a test unit's title, path and review test cases; TestCaseCount throws until the case list
 * is assigned.
 */
using System.Collections.Generic;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
public class SubTestUnit
{
  public string Title { get; set; }
  public string Path { get; set; }

  public int TestCaseCount
  {
    get { return SubTestUnitSubTestCases.Count; }
  }

  public List<SubTestUnitSubTestCase> SubTestUnitSubTestCases { get; set; }
}
