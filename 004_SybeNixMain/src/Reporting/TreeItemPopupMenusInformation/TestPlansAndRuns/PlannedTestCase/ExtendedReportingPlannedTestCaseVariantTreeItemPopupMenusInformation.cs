/*
 * Reporting popup-menu information for planned test case variant tree items, tied to
 * ForTreeElementTypes.PlannedTestCaseVariant through the base constructor.
 */
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.PlannedTestCase
{
    public class ExtendedReportingPlannedTestCaseVariantTreeItemPopupMenusInformation : ReportingTreeItemPopupMenusInformationBase
    {
        /// <summary>
        /// The class adds no members, so every behavior comes from the base class.
        /// </summary>
        public ExtendedReportingPlannedTestCaseVariantTreeItemPopupMenusInformation(TreeItemHolderBasePopupMenu menu)
            : base(menu, ForTreeElementTypes.PlannedTestCaseVariant)
        {
        }
    }
}
