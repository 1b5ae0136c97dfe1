/*
 * Reporting popup-menu information for workbook tree items, tied to ForTreeElementTypes.Workbook
 * through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements
{
    public class ReportingWorkbookTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The menu is handed on unchanged, and the class adds no members of its own.
        /// </summary>
        public ReportingWorkbookTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.Workbook)
        {
        }
    }
}
