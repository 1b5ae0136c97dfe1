/*
 * Connects the reporting popup-menu handling in the base class to test run tree items by passing
 * it the menu and ForTreeElementTypes.TestRun.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestRun
{
    public class ReportingTestRunTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestRunTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestRun)
        {
        }
    }
}
