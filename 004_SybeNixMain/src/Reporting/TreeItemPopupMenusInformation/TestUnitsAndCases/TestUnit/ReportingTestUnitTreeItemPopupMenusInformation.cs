/*
 * Connects the reporting popup-menu handling in the base class to test unit tree items by passing
 * it the menu and ForTreeElementTypes.TestUnit.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestUnit
{
    public class ReportingTestUnitTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestUnitTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestUnit)
        {
        }
    }
}
