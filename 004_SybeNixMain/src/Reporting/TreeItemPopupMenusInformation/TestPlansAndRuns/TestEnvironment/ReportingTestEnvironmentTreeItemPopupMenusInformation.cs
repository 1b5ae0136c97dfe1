/*
 * Reporting popup-menu information for test environment tree items, tied to
 * ForTreeElementTypes.TestEnvironment through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestEnvironment
{
    public class ReportingTestEnvironmentTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The menu is handed on unchanged, and the class adds no members of its own.
        /// </summary>
        public ReportingTestEnvironmentTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.TestEnvironment)
        {
        }
    }
}
