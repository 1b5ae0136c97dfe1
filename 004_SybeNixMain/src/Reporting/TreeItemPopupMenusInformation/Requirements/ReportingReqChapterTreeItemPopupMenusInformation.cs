/*
 * Reporting popup-menu information for requirement chapter tree items, tied to
 * ForTreeElementTypes.ReqChapter through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements
{
    public class ReportingReqChapterTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The class adds no members, so every behavior comes from the base.
        /// </summary>
        public ReportingReqChapterTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.ReqChapter)
        {
        }
    }
}
