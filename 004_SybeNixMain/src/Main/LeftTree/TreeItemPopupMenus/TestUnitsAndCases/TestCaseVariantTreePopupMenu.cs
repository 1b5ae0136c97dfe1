/*
 * Builds the right-click menu for a test case variant node. It offers Edit, an empty Reporting
 * submenu for the base class and Refresh All, and UpdateUI decides whether Edit is enabled for the
 * current user. It follows the same sequence as the test case menu: CreateMenuItems fills the
 * fields through out parameters before UpdateUI reads them.
 */
using DevExpress.XtraBars;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestUnitsAndCases.TestCase;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases
{
    public class TestCaseVariantTreePopupMenu : TreeItemHolderBasePopupMenu
    {
        #region Fields

        private BarButtonItem _editToolStripMenuItem;
        private BarButtonItem _refreshAllToolStripMenuItem;
        private BarSubItem _reportingToolStripMenuItem;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// The cast throws InvalidCastException if the owner given to the constructor is not a
        /// TestCaseVariantTreeItemHolder.
        /// </summary>
        internal new TestCaseVariantTreeItemHolder Owner
        {
            get { return (TestCaseVariantTreeItemHolder) base.Owner; }
        }

        protected override ReportingTreeItemPopupMenusInformationBase ReportInfo
        {
            get
            {
                // Creates the reporting information object only through the delegate handed to
                // CheckGetReportInfo.
                return CheckGetReportInfo(delegate { return new ReportingTestCaseVariantTreeItemPopupMenusInformation(this); });
            }
        }

        protected override BarSubItem ExtendedReportingMenuItem
        {
            get { return _reportingToolStripMenuItem; }
        }

        public BarButtonItem editToolStripMenuItem
        {
            get { return _editToolStripMenuItem; }
        }

        #endregion //Properties

        #region Constructors

        public TestCaseVariantTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
            : base(manager, owner)
        {
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// The Reporting and Refresh All entries each start a new group, so the menu shows three
        /// groups.
        /// </summary>
        protected override void CreateMenuItems()
        {
            AddItem(CreateButton(PopupMenuResources.SR_Edit, PopupMenuResources.Img_Edit, editToolStripMenuItem_Click,
                                 out _editToolStripMenuItem));

            AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem)).
                BeginGroup = true;
            AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click,
                                 out _refreshAllToolStripMenuItem)).BeginGroup = true;
        }

        internal override void UpdateUI()
        {
            base.UpdateUI();

            // Built fresh on each update from the current project and user, so only Edit depends
            // on the rights in force at that moment.
            TestCaseVariantUserActionsController controller =
                new TestCaseVariantUserActionsController(MainHost.Current.CurrentProject,
                                                         MainHost.Current.CurrentProject.Settings.CurrentUser);
            _editToolStripMenuItem.Enabled = controller.CanEditTestCaseVariant(Owner.Item);
            // Refresh All is enabled again on every update, whatever the base update set.
            _refreshAllToolStripMenuItem.Enabled = true;
        }

        private void editToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Passes the variant's parent TestCaseHolder as well as the variant holder, so the
            // variant is edited through the test case edit path.
            EditHelper.EditTestCase(Owner.ConnectedNode, Owner.TestCaseHolder, Owner);
        }

        private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.MainForm.MainTree.RefreshAll();
        }

        #endregion //Methods
    }
}
