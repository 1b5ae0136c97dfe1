/*
 * Planned test suite selector with a settable tree of selected items, a parent-suite requirement
 * for test cases, auto-initialize and a checked count.
 */
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestUnits
{
    public interface IPlannedTestSuitSelectControl
    {
        ITree<PlannedTestUnitOrCaseOrVariantHolder> SelectedItems { get; set; }
        bool MustHaveParentTestSuitForTestCase { get; set; }
        bool AutoInitialize { get; set; }
        int CheckCount { get; }
    }
}
