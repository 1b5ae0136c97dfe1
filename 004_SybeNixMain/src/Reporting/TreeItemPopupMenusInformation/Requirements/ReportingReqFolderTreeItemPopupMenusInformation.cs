/*
 * Reporting popup-menu information for requirement folder tree items, tied to
 * ForTreeElementTypes.ReqFolder through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements
{
    public class ReportingReqFolderTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The class adds no members, so every behavior comes from the base.
        /// </summary>
        public ReportingReqFolderTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.ReqFolder)
        {
        }
    }
}
