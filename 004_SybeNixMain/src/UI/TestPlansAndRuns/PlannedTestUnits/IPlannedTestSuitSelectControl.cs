/*
 * Contract for a control that selects planned test units, cases or variants as a tree and reports
 * how many items are checked.
 */
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using Ralvenor.VoyagerLibrary.Common.Collections;

namespace SybeNix.Main.UI.TestPlansAndRuns.PlannedTestUnits
{
    /// <summary>
    /// Support select control for test suits.
    /// </summary>
    public interface IPlannedTestSuitSelectControl
    {
        ITree<PlannedTestUnitOrCaseOrVariantHolder> SelectedItems { get; set;}
        bool MustHaveParentTestSuitForTestCase { get; set; }
        bool AutoInitialize { get; set; }
        int CheckCount { get; }
    }
}
