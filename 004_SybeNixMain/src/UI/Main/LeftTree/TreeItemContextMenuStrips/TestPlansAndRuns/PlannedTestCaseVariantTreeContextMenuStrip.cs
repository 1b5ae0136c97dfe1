/*
 * Builds the right-click menu for a planned test case variant node in the main tree. Each time the
 * menu is updated, it enables or disables the continue, start-new-run and edit items according to
 * the current project, its current user and the node's item. Clicks on those items go to
 * EditHelper with holders taken from the owning tree node. Refresh reloads the whole main tree,
 * and the reports item is handed to the base class together with a factory for the report
 * information.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestPlansAndRuns.PlannedTestCase;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    public partial class PlannedTestCaseVariantTreeContextMenuStrip : TreeItemHolderBaseContextMenuStrip
    {
        public PlannedTestCaseVariantTreeContextMenuStrip(TreeItemHolderBase owner)
            : base(owner)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the base Owner with the concrete holder type; the direct cast throws
        /// InvalidCastException if the strip was built for a different kind of holder.
        /// </summary>
        internal new PlannedTestCaseVariantTreeItemHolder Owner
        {
            get { return (PlannedTestCaseVariantTreeItemHolder)base.Owner; }
        }

		internal override void UpdateUI()
		{
			// Runs before the three assignments below, so any Enabled values the base sets on
			// these items are overwritten here.
			base.UpdateUI();
		    // The controller is created anew on every call, so the enabled states reflect the
		    // project, user and item as they are when the menu is updated.
		    var userActionsController = new PlannedTestCaseVariantUserActionsController(
                                            Host.Current.CurrentProject,
                                            Host.Current.CurrentProject.Settings.CurrentUser,
                                            Owner.Item);

            // Fortsetzen
		    continueToolStripMenuItem.Enabled = userActionsController.CanContinueTestRun();

            // Neuer Testlauf
            startNewTestRunToolStripMenuItem.Enabled = userActionsController.CanStartNewTestRun();
			
            // Editieren
		    editPlannedTestCaseToolStripMenuItem.Enabled = userActionsController.CanEditPlannedTestCase();
		}

        private void editPlannedTestCaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.EditPlannedTestCase(Owner.PlannedTestCaseHolder, Owner);
        }

		private void continueToolStripMenuItem_Click(object sender, EventArgs e)
        {
			EditHelper.ContinueTest(Owner.PlannedTestCaseHolder);
        }

		private void startNewTestRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In a template context the new run is started on the test plan holder rather than on
            // a specific environment.
            if (Owner.PlannedTestCaseHolder.Item.IsTemplateContext)
            {
                // Es ist ein Testplan, also für alle Umgebungsvarianten zulässig!
                EditHelper.DoStartNewTestRun(Owner.TestPlanHolder);
            }
            else
            {
                // Outside a template context, the run starts on the variant's test environment; if
                // the node has no environment holder, it falls back to the test plan holder.
                TestEnvironmentTreeItemHolder testEnvironmentHolder = Owner.TestEnvironmentHolder;
                if (testEnvironmentHolder == null)
                {
                    EditHelper.DoStartNewTestRun(Owner.TestPlanHolder);
                }
                else
                {
                    EditHelper.DoStartNewTestRun(testEnvironmentHolder);
                }
            }
        }

		private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
            Host.Current.MainForm.MainTree.RefreshAll();
		}

        #region --- ReportInfo/ExtendedReportingMenuItem ---

        /// <summary>
        /// Passes a factory for the planned-test-case-variant report information to
        /// CheckGetReportInfo and returns whatever that call returns.
        /// </summary>
        protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
        {
            get
            {
                return CheckGetReportInfo(() => new ExtendedReportingPlannedTestCaseVariantTreeItemContextMenuStripsInformation(this));
            }
        }

        /// <summary>
        /// Tells the base class which menu item is the reports entry.
        /// </summary>
        protected override ToolStripMenuItem ExtendedReportingMenuItem
        {
            get { return reportsToolStripMenuItem; }
        }
        
        #endregion
    }
}
