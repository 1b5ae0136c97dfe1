/*
 * Reporting popup-menu information for planned test unit tree items, tied to
 * ForTreeElementTypes.PlannedTestUnit through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.PlannedTestUnit
{
    public class ReportingPlannedTestUnitTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The menu is handed on unchanged, and the class adds no members of its own.
        /// </summary>
        public ReportingPlannedTestUnitTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.PlannedTestUnit)
        {
        }
    }
}
