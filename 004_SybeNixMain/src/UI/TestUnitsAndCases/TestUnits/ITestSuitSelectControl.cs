using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using Ralvenor.VoyagerLibrary.Common.Collections;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestUnits
{
    /// <summary>
    /// Support select control for test units and test cases.
    /// </summary>
    public interface ITestSuitSelectControl
    {
        /// <summary>
        /// Read-only here, unlike the planned test suite control, whose selection can also be set.
        /// </summary>
        ITree<TestUnitOrCaseOrVariantHolder> SelectedItems { get; }
        bool MustHaveParentTestSuitForTestCase { get; set; }
        bool AutoInitialize { get; set; }
        /// <summary>
        /// Number of checked entries; 0 when nothing is checked.
        /// </summary>
        int CheckCount { get; }
    }
}
