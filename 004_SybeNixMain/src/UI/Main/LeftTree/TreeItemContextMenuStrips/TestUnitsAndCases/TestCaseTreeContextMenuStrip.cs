/*
 * Builds the right-click menu for a test case node in the main tree. It offers edit,
 * cut/copy/delete, move up/down, refresh, reporting, and an import/export submenu with an Excel
 * export and a TFS work item sync. Cut and copy put the owner's item on the application clipboard.
 * Delete first checks for test plan references and project settings, and may ask the user or
 * refuse. Moves go through the owning tree view and then renumber the nodes. The TFS sync entry is
 * enabled anew each time its submenu opens, and a successful Excel export triggers UpdateUI.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.Project;
using SybeNix.Main.Code.Project.SybeNixObjectModel;
using SybeNix.Main.Code.Project.SybeNixObjectModel.TestUnits.TestCases;
using SybeNix.Main.Code.SupportFunction;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.TestUnitsAndCases.TestCase;
using SybeNix.Main.UI.Dialogs.Test.Summary;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Main.UI.Main.Search;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestUnitsAndCases;
using SybeNix.Main.UI.Helper.ExtendedControl;
using SybeNix.Main.Reporting.Enums;
using SybeNix.Main.UI.Dialogs.Common;
using SybeNix.Main.UI.Login;
using SybeNix.Main.UI.Main.Generation;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.UI.Main.Generation.GenerationPlannedTestCases;
using SybeNix.Main.Code.Configuration;
using SybeNix.Main.UI.Dialogs.SybeNixObjectModel.TestCases.CompareVariants;
using SybeNix.Main.Model;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases
{
    public partial class TestCaseTreeContextMenuStrip : TreeItemHolderBaseContextMenuStrip
    {
        /// <summary>
        /// Standard-Constructor
        /// </summary>
        public TestCaseTreeContextMenuStrip(TreeItemHolderBase owner)
            : base(owner)
		{
			InitializeComponent();
		}

        /// <summary>
        /// Hides the base Owner with the concrete holder type; the direct cast throws
        /// InvalidCastException if the strip was built for a different kind of holder.
        /// </summary>
        internal new TestCaseTreeItemHolder Owner
        {
            get { return (TestCaseTreeItemHolder)base.Owner; }
        }

		protected override ToolStripMenuItem ExtendedReportingMenuItem
		{
		    get { return reportingToolStripMenuItem; }
		}

        protected override ReportingTreeItemContextMenuStripsInformationBase ReportInfo
        {
            get
            {
                return CheckGetReportInfo(() => new TestCaseTreeItemContextMenuStripsInformation(this));
            }
        }

        /// <summary>
        /// Edit, cut, copy and delete are always enabled; only the two move items depend on the
        /// base class's IsMoveUpEnabled and IsMoveDownEnabled.
        /// </summary>
        internal override void UpdateUI()
        {
            base.UpdateUI();
            editTestCaseToolStripMenuItem.Enabled = true;
            cutToolStripMenuItem.Enabled = true;
            copyToolStripMenuItem.Enabled = true;
            deleteToolStripMenuItem.Enabled = true;
            moveUpToolStripMenuItem.Enabled = IsMoveUpEnabled;
            moveDownToolStripMenuItem.Enabled = IsMoveDownEnabled;
        }

        #region --- Event handlers ---

        /// <summary>
        /// The second argument true marks a copy; the cut handler below passes false. The using
        /// block disposes the WaitCursor whether PutOnClipboard returns or throws.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                SybeNixClipboard.PutOnClipboard(Owner.Item, true);
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                SybeNixClipboard.PutOnClipboard(Owner.Item, false);
            }
        }

        /// <summary>
        /// There are three outcomes: with no test plan references, the item is deleted directly;
        /// with references and the setting allowing it, the user is asked first; with references
        /// and the setting forbidding it, only a message is shown and nothing is deleted.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Host.Current.CurrentProject.TestCaseManager.HasElementOrChildrenTestPlanReferences(Owner.Item) )
            {
                if (Host.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
                {
                    // Button2 makes No the default, so pressing Enter does not delete a referenced
                    // item.
                    if (MessageBox.Show(this, Resources.SR_TestCaseTreeContextMenuStrip_deleteToolStripMenuItemClick_Unmodified,
                                        @"SybeNix", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // This is the only path that passes false to DeleteItem, and it is reached
                        // only after the user has answered Yes.
                        DeleteItem(false);
                    }
                }
                else
                {
                    MessageBox.Show(this, Resources.SR_TestUnitTreeContextMenuStrip_deleteToolStripMenuItemClick_Cannot,
                                    @"SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                DeleteItem();
            }
            
        }

        private void editTestCaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.EditTestCase(Owner.ConnectedNode, Owner);
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Renumbering comes after the move so that the node numbers reflect the new order.
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Down);
            Owner.IntelligentUpdateNodeNumbering();
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Owner.TreeView.DoMoveElement(Owner.ConnectedNode, MoveDirection.Up);
            Owner.IntelligentUpdateNodeNumbering();
        }

        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.Current.MainForm.MainTree.RefreshAll();
        }

        private void importExportToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The connector is fetched each time the submenu opens, so the sync item follows the
            // current plug-in state rather than the state when the menu was built.
            SybeNix.PlugInConnector.Specific.Tfs.ITfsConnect tfs = Host.Current.PlugInManager.GetTfsConnect();
            // Stays disabled when no TFS connector is available, as well as when the connector is
            // not enabled.
            syncWorkItemsWithTfsToolStripMenuItem.Enabled = (tfs != null && tfs.IsEnabled);
        }

        private void syncWorkItemsWithTfsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditHelper.DoSyncWorkItemsWithTfs(this);
        }

        private void exportTestCasesToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the wizard form after the modal dialog closes; the menu
            // state is refreshed only when the dialog returns OK.
            using (ExportTestCasesWizardForm dlg = new ExportTestCasesWizardForm())
            {
                dlg.Initialize(Owner.Item);
                var dr = dlg.ShowDialog(Host.Current.MainForm);
                if (dr == DialogResult.OK)
                {
                    UpdateUI();
                }
            }
        }

    	#endregion
    }
}
