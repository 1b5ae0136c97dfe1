using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases.Select
{
    /// <summary>
    /// Support selection control for test cases and filters.
    /// </summary>
    public interface ITestCaseSelectControl
    {
        /// <summary>
        /// The single selected test case; null when nothing is selected.
        /// </summary>
        TestCaseHolder SelectedItem { get; set; }
        bool AutoInitialize { get; set; }
        /// <summary>
        /// Number of checked entries.
        /// </summary>
        int CheckCount { get; }
    }
}
