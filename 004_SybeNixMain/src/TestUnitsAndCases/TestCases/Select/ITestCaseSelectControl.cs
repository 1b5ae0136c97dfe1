/*
 * Test case selector exposing the selected test case, an auto-initialize switch and a count of
 * checked items.
 */
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;

namespace SybeNix.Main.TestUnitsAndCases.TestCases.Select
{
    public interface ITestCaseSelectControl
    {
        TestCaseHolder SelectedItem { get; set; }
        bool AutoInitialize { get; set; }
        int CheckCount { get; }
    }
}
