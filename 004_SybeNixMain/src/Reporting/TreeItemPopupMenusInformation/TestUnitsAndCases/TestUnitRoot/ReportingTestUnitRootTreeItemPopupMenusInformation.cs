/*
 * Connects the reporting popup-menu handling in the base class to test unit root tree items by
 * passing it the menu and ForTreeElementTypes.TestUnitRoot.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestUnitRoot
{
    public class ReportingTestUnitRootTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestUnitRootTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestUnitRoot)
        {
        }
    }
}
