/*
 * Builds the context menu for a test template node in the left tree and enables or disables its
 * items for the current project and user. UpdateUI sets each item's Enabled state from a
 * user-actions controller and the clipboard contents, then defers to the base strip. The click
 * handlers use the owning holder's Item, its connected tree node and the host's main form. Adding
 * units and cases runs a selection dialog, then a background progress job, then rebuilds and
 * re-expands the node. Paste is routed to clipboard helpers by the type found on the clipboard.
 */
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessObjects.TestPlansAndRuns.TestRuns.TestRunnerInfoNS;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestPlansAndRuns.TestTemplate;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    public partial class TestTemplateTreeContextMenuStrip : TreeItemHolderBaseContextMenuStrip
    {
        ///<summary>Konstruktor</summary>
		public TestTemplateTreeContextMenuStrip(Main.LeftTree.TreeItemHolders.TreeItemHolderBase owner)
			: base(owner)
		{
			// Builds the designer-defined items, which then pick up text and images from the
			// resources.
			InitializeComponent();
        }

        internal new TestTemplateTreeItemHolder Owner
        {
            // Throws InvalidCastException if the strip's owner is not a
            // TestTemplateTreeItemHolder.
            get { return (TestTemplateTreeItemHolder)base.Owner; }
        }

        protected override System.Windows.Forms.ToolStripMenuItem ExtendedReportingMenuItem
        {
            // Tells the base strip which item receives the extended reporting entries.
            get { return reportingToolStripMenuItem; }
        }

        protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
        {
            get
            {
                // Passes a factory delegate that builds the reporting information for this strip.
                return this.CheckGetReportInfo(
                    delegate()
                    {
                        var reportInfo =
                            new ReportingTestTemplateTreeItemContextMenuStripsInformation(
                                this);

                        return reportInfo;
                    }
                    );
            }
        }

        internal override void UpdateUI()
        {
            // A fresh controller is created on each update, so the enabled states follow the
            // project's current user at that moment.
            var testTemplateUserActionsController = 
                new Runtime.Code.BusinessLogic.TestPlansAndRuns.TestTemplateUserActionsController(
                    Host.Current.CurrentProject,
                    Host.Current.CurrentProject.Settings.CurrentUser);

            addTestUnitsAndTestCasesToolStripMenuItem.Enabled =
                testTemplateUserActionsController.CanAddTestUnitsAndTestCasesToTestPlan(Owner.Item);

            startNewTestRunToolStripMenuItem.Enabled = testTemplateUserActionsController.CanStartNewTestRunOnTestPlan(Owner.Item);

            // Paste is enabled when a test unit is on the clipboard for copying only, or when any
            // planned test unit is there.
            pasteToolStripMenuItem.Enabled =
                SybeNixClipboardBase.IsOnClipboard<Runtime.Code.BusinessObjects.TestUnitsAndCases.TestUnits.TestUnit>(
                    SybeNixClipboardBase.ForWhat.CopyOnly) ||
                SybeNixClipboardBase.IsOnClipboard<PlannedTestUnit>();

            // The base update runs after this strip's own items are set.
            base.UpdateUI();
        }

        private void addTestUnitsAndTestCasesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var testPlan = Owner.Item;
            System.Windows.Forms.DialogResult dlgResult;
            ITree<TestUnitOrCaseOrVariantHolder> selectedItems;
            TestCaseVariantValueCollectionCollection selectedVariantValues;

            using (var testUnitSelectionForm = new SybeNix.Main.UI.TestUnitsAndCases.TestUnits.TestUnitSelectionForm())
            {
                testUnitSelectionForm.DisplayTestCases = true;
                testUnitSelectionForm.DisplayTestCaseVariants = false;

                testUnitSelectionForm.MustHaveParentTestUnitForTestCase = true;

                // Modal, with the main form as owner; the selection is copied into locals because
                // the form is disposed when the using block ends.
                dlgResult = testUnitSelectionForm.ShowDialog(Host.Current.MainForm);
                if (dlgResult == System.Windows.Forms.DialogResult.OK)
                {
                    selectedItems = testUnitSelectionForm.SelectedItems;
                    selectedVariantValues = testUnitSelectionForm.SelectedVariantValues;
                }
                else
                {
                    selectedItems = null;
                    selectedVariantValues = null;
                }
            }

            // Checked again outside the using block, so the filling work starts only after the
            // dialog has been closed and disposed.
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                // The delegate is the DoWork handler for the progress GUI; the job cannot be
                // cancelled, and the block body is empty because constructing and disposing the
                // wrapper is all that is needed.
                using (
                    new BackgroundWorkerLongProgressGui(
                        delegate(object sender2,
                                 System.ComponentModel.DoWorkEventArgs args2)
                        {
                            testPlan.TemplateFillWithTestUnitsAndTestCases(selectedItems,
                                                                           selectedVariantValues);
                        }
                        , Properties.Resources.SR_TestTemplateTreeContextMenuStrip_addTestUnitsAndTestCasesToolStripMenuItemClick_Cases,
                        ProgressCancellationMode.NotCancelable)
                    )
                {
                }

                // Swaps the node's children for placeholders so that they are built again from the
                // refilled plan.
                Owner.PopulateChildNodesWithDynamicPlaceholder();
                // Collapsing and then expanding the node makes it expand anew over the placeholder
                // children.
                Owner.ConnectedNode.Expanded = false;
                Owner.ConnectedNode.Expanded = true;

                // The plan's contents have changed, so the enabled states are evaluated again.
                this.UpdateUI();
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (new WaitCursor(Owner.TreeView))
            {
                // A test unit takes precedence: a planned test unit is pasted only when no test
                // unit is on the clipboard.
                if (SybeNixClipboardBase.IsOnClipboard<Runtime.Code.BusinessObjects.TestUnitsAndCases.TestUnits.TestUnit>())
                {
                    ClipboardHelper.PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(this, true);
                }
                else if (SybeNixClipboardBase.IsOnClipboard<PlannedTestUnit>())
                {
                    ClipboardHelper.PastePlannedTestUnitToPlannedTestUnitOrTestTemplate(this);
                }
            }
        }

        private void refreshAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Refreshes the whole main tree, not only this node.
            Host.Current.MainForm.MainTree.RefreshAll();
        }

        private void startNewTestRunToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Starting the run is delegated to the test plan holder, not to the template item.
            EditHelper.DoStartNewTestRun(this.Owner.TestPlanHolder);
        }        
    }
}
