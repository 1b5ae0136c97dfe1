/*
 * Popup menu for a workbook node of the left tree, offering a reporting submenu and a command that
 * refreshes the whole main tree. The submenu is created empty here. The base class fills it on the
 * first popup from the workbook report information, which is created once and cached.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Workbook;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Workbook
{
    public class WorkbookTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        /// <summary>
        /// Hides the base Owner with a cast, so a holder of any other type makes this getter throw
        /// InvalidCastException.
        /// </summary>
        internal new WorkbookTreeItemHolder Owner
        {
            get { return (WorkbookTreeItemHolder) base.Owner; }
        }

        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo =>
            CheckGetReportInfo(() => new ReportingWorkbookTreeItemPopupMenusInformation(this));

        #region Properties

        /// <summary>
        /// Returns the submenu created in CreateMenuItems, so it is null until that method has run.
        /// </summary>
        protected override BarSubItem ExtendedReportingMenuItem
        {
            get { return _reportingToolStripMenuItem; }
        }

        #endregion

        public WorkbookTreePopupMenu(BarManager manager) : base(manager)
        {
        }

        public WorkbookTreePopupMenu(BarManager manager, TreeItemHolderBase owner) : base(manager, owner)
        {
        }

        /// <summary>
        /// Both entries begin a new visual group. The submenu has no handler because its buttons
        /// come from the report information.
        /// </summary>
        protected override void CreateMenuItems()
        {
            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null,
                out _reportingToolStripMenuItem)).BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll,
                refreshAllToolStripMenuItem_Click,
                out _refreshAllToolStripMenuItem)).BeginGroup = true;
        }

        /// <summary>
        /// Reloads the entire main tree, not only this workbook's node.
        /// </summary>
        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        #region Fields

        private BarButtonItem _refreshAllToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;

        #endregion
    }
}
