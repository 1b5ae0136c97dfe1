/*
 * Connects the reporting popup-menu handling in the base class to test template tree items by
 * passing it the menu and ForTreeElementTypes.TestTemplate.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestTemplate
{
    public class ReportingTestTemplateTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        public ReportingTestTemplateTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestTemplate)
        {
        }
    }
}
