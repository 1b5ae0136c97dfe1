/*
 * Connects the reporting popup-menu handling in the base class to test plan tree items by passing
 * it the menu and ForTreeElementTypes.TestPlan.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestPlan
{
    public class ReportingTestPlanTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestPlanTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestPlan)
        {
        }
    }
}
