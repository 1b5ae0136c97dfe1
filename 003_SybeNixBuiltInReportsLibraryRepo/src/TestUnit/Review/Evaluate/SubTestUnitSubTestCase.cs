/*
 * One test case in review evaluation, with its review state held both as text and as a
 * ReviewItemState value.
 */
using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
public class SubTestUnitSubTestCase
{
  public int Id { get; set; }
  public string Title { get; set; }
  public string ReviewState { get; set; }
  public ReviewItemState ReviewStateEnum { get; set; }
}
