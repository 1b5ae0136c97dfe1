/*
 * Test suite selector with a read-only tree of selected items, unlike the planned-suite selector,
 * plus a parent-suite requirement, auto-initialize and a checked count.
 */
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;

namespace SybeNix.Main.TestUnitsAndCases.TestUnits
{
    public interface ITestSuitSelectControl
    {
        ITree<TestUnitOrCaseOrVariantHolder> SelectedItems { get; }

        bool MustHaveParentTestSuitForTestCase { get; set; }

        bool AutoInitialize { get; set; }

        int CheckCount { get; }
    }
}
