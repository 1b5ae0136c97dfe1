/*
 * Reporting popup-menu information for planned test case tree items, tied to
 * ForTreeElementTypes.PlannedTestCase through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.PlannedTestCase
{
    public class ReportingPlannedTestCaseTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The menu is handed on unchanged, and the class adds no members of its own.
        /// </summary>
        public ReportingPlannedTestCaseTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.PlannedTestCase)
        {
        }
    }
}
