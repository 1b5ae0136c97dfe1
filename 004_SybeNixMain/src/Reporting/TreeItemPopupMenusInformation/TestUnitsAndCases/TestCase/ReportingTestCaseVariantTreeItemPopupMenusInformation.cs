/*
 * Connects the reporting popup-menu handling in the base class to test case variant tree items by
 * passing it the menu and ForTreeElementTypes.TestCaseVariant.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestCase
{
    public class ReportingTestCaseVariantTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestCaseVariantTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestCaseVariant)
        {
        }
    }
}
