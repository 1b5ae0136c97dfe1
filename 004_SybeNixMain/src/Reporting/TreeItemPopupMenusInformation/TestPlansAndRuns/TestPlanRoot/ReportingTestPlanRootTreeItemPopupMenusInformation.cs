/*
 * Connects the reporting popup-menu handling in the base class to test plan root tree items by
 * passing it the menu and ForTreeElementTypes.TestPlanRoot.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestPlanRoot
{
    public class ReportingTestPlanRootTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestPlanRootTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestPlanRoot)
        {
        }
    }
}
