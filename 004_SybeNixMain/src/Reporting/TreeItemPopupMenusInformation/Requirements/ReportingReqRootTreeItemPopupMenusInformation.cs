/*
 * Reporting popup-menu information for the requirement root tree item, tied to
 * ForTreeElementTypes.ReqRoot through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements
{
    public class ReportingReqRootTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The class adds no members, so every behavior comes from the base.
        /// </summary>
        public ReportingReqRootTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.ReqRoot)
        {
        }
    }
}
