/*
 * Connects the reporting popup-menu handling in the base class to test case tree items by passing
 * it the menu and ForTreeElementTypes.TestCase.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestCase
{
    public class ReportingTestCaseTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestCaseTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestCase)
        {
        }
    }
}
