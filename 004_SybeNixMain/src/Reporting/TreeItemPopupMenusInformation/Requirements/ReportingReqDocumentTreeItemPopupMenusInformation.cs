/*
 * Reporting popup-menu information for requirement document tree items, tied to
 * ForTreeElementTypes.ReqDocument through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements
{
    public class ReportingReqDocumentTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The menu is handed on unchanged, and the class adds no members of its own.
        /// </summary>
        public ReportingReqDocumentTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.ReqDocument)
        {
        }
    }
}
