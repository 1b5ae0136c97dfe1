/*
 * Builds and runs the context menu for a test template node, whose Item the handlers use as a test
 * plan. CreateMenuItems creates the buttons and stores each in a field. UpdateUI enables them
 * using a TestTemplateUserActionsController for the current project and user, and enables paste
 * from what the clipboard holds. Adding cases goes through a selection dialog, then a background
 * fill of the plan, an optional warning, and a forced reload of the node's children. Paste sends
 * the clipboard content to ClipboardHelper according to its type.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.TestPlansAndRuns.TestTemplate;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;


namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
{
	public class TestTemplateTreePopupMenu : TreeItemHolderBasePopupMenu
	{
		#region construction
		public TestTemplateTreePopupMenu(BarManager manager, TreeItemHolderBase owner)
			: base(manager, owner)
		{
		}
		#endregion

		#region getters
		/// <summary>
		/// Casts the base Owner, so a holder of another type throws InvalidCastException when this
		/// property is read.
		/// </summary>
		internal new TestTemplateTreeItemHolder Owner => (TestTemplateTreeItemHolder) base.Owner;
		#endregion

		#region Menu
		#region fields
		/// <summary>
		/// Button fields are null until CreateMenuItems assigns them through out parameters.
		/// </summary>
		private BarButtonItem _addTestUnitsAndTestCasesToolStripMenuItem;
		private BarButtonItem _pasteToolStripMenuItem;

		private BarButtonItem _refreshAllToolStripMenuItem;
		private BarSubItem _reportingToolStripMenuItem;
		private BarButtonItem _startNewTestRunToolStripMenuItem;
		#endregion
		#region getters
		protected override BarSubItem ExtendedReportingMenuItem => _reportingToolStripMenuItem;
		protected override ReportingTreeItemPopupMenusInformationBase ReportInfo => CheckGetReportInfo(() => new ReportingTestTemplateTreeItemPopupMenusInformation(this));

		/// <summary>
		/// Only the start and paste buttons are exposed publicly.
		/// </summary>
		public BarButtonItem startNewTestRunToolStripMenuItem => _startNewTestRunToolStripMenuItem;
		public BarButtonItem pasteToolStripMenuItem => _pasteToolStripMenuItem;
		#endregion
		#region create the menu
		protected override void CreateMenuItems()
		{
			AddItem(CreateButton(PopupMenuResources.SR_AddTestCases, PopupMenuResources.Img_AddTestCases, addTestUnitsAndTestCasesToolStripMenuItem_Click, out _addTestUnitsAndTestCasesToolStripMenuItem));
			AddItem(CreateButton(PopupMenuResources.SR_StartTestRun, PopupMenuResources.Img_StartTestRun, startNewTestRunToolStripMenuItem_Click, out _startNewTestRunToolStripMenuItem));
			AddItem(CreateButton(PopupMenuResources.SR_Paste, null, pasteToolStripMenuItem_Click, out _pasteToolStripMenuItem))
					.BeginGroup = true;

			// The reporting submenu is created without a handler and handed to the base class
			// through ExtendedReportingMenuItem.
			AddItem(CreateSubItem(PopupMenuResources.SR_Reporting, PopupMenuResources.Img_Reporting, null, out _reportingToolStripMenuItem))
				.BeginGroup = true;

			AddItem(CreateButton(PopupMenuResources.SR_RefreshAll, PopupMenuResources.Img_RefreshAll, refreshAllToolStripMenuItem_Click, out _refreshAllToolStripMenuItem))
				.BeginGroup = true;
		}
		#endregion
		#region update
		/// <summary>
		/// The template's own states are set first and the base update runs last, the reverse of
		/// the test run menu.
		/// </summary>
		internal override void UpdateUI()
		{
			var ctrl = new TestTemplateUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser);
			_addTestUnitsAndTestCasesToolStripMenuItem.Enabled = ctrl.CanAddTestUnitsAndTestCasesToTestPlan(Owner.Item);
			_startNewTestRunToolStripMenuItem.Enabled = ctrl.CanStartNewTestRunOnTestPlan(Owner.Item);
			// Paste is enabled when a TestUnit is on the clipboard for CopyOnly, or when any
			// PlannedTestUnit is on it; the click handler checks TestUnit without the CopyOnly
			// argument.
			_pasteToolStripMenuItem.Enabled = SybeNixClipboardBase.IsOnClipboard<TestUnit>(SybeNixClipboardBase.ForWhat.CopyOnly) || SybeNixClipboardBase.IsOnClipboard<PlannedTestUnit>();

			base.UpdateUI();
		}
		#endregion
		#region Event Handling

		private void addTestUnitsAndTestCasesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			var testPlan = Owner.Item;
			ITree<TestUnitOrCaseOrVariantHolder> selectedItems;
			TestCaseVariantValueCollectionCollection selectedVariantValues;
			DialogResult result;

			// The dialog shows test cases but not their variants, and requires each selected case
			// to have its parent test unit selected.
			using (var testUnitSelectionForm = new TestUnitSelectionForm())
			{
				testUnitSelectionForm.DisplayTestCases = true;
				testUnitSelectionForm.DisplayTestCaseVariants = false;
				testUnitSelectionForm.MustHaveParentTestUnitForTestCase = true;
				result = testUnitSelectionForm.ShowDialog(MainHost.Current.MainForm);
				if (result == DialogResult.OK)
				{
					// The selections are copied out before the using block disposes the form,
					// because they are read after it closes.
					selectedItems = testUnitSelectionForm.SelectedItems;
					selectedVariantValues = testUnitSelectionForm.SelectedVariantValues;
				}
				else
				{
					selectedItems = null;
					selectedVariantValues = null;
				}
			}

			if (result == DialogResult.OK)
			{
				FillTestRunWithTestUnitsAndTestCasesResult copyResult = null;
				// The fill runs as a background worker behind a progress display that cannot be
				// cancelled. The lambda assigns copyResult; if it never assigns, copyResult stays
				// null and no message is shown.
				var bw = new BackgroundWorkerLongProgressGuiParameters
				{
					Worker = (_, __) => { copyResult = testPlan.TemplateFillWithTestUnitsAndTestCases(selectedItems, selectedVariantValues); },
					Text = Resources.SR_TestTemplateTreeContextMenuStrip_addTestUnitsAndTestCasesToolStripMenuItemClick_Cases,
					CancellationMode = ProgressCancellationMode.NotCancelable
				};
				using (new BackgroundWorkerLongProgressGui(bw))
				{
				}

				// error encountered --> give message
				if (copyResult != null)
				{
					// At most one warning is shown. If nothing was copied, the "all filtered" text
					// appears; otherwise, if some empty units were deleted, the "some filtered"
					// text appears.
					if (copyResult.SomeWereCopied == false)
					{
						ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
							new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
							{
								Owner = MainHost.Current.MainForm,
								Text = Resources.NotCopiedAllDueToFilter,
								Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
								Buttons = System.Windows.Forms.MessageBoxButtons.OK,
								Icon = System.Windows.Forms.MessageBoxIcon.Warning
							}
							);
					}
					else if (copyResult.SomeEmptyWereDeleted)
					{
						ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
							new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
							{
								Owner = MainHost.Current.MainForm,
								Text = Resources.NotCopiedSomeDueToFilter,
								Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
								Buttons = System.Windows.Forms.MessageBoxButtons.OK,
								Icon = System.Windows.Forms.MessageBoxIcon.Warning
							}
							);
					}
				}
				// since functions skipped creation of our holders we can not use
				// Owner.UpdateAfterChildrenHaveBeenAltered
				// but have to update ourself --> call refresh of dynamic children (in case we are not expanded yet)
				// collapse expand to refresh
				Owner.PopulateChildNodesWithDynamicPlaceholder();
				Owner.CheckRefreshDynamicChildren(Owner.ConnectedNode);
				// Collapsing and then expanding the node forces the tree to load the refreshed
				// dynamic children.
				Owner.ConnectedNode.Expanded = false;
				Owner.ConnectedNode.Expanded = true;

				// Button states are recomputed because the plan's content has just changed.
				UpdateUI();
			}
		}

		private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// The wait cursor covers the whole paste and is reset when the using block ends.
			using (new WaitCursor(Owner.TreeView))
			{
				// A TestUnit on the clipboard is checked first, so it wins over a PlannedTestUnit.
				// The menu itself is passed as the paste target.
				if (SybeNixClipboardBase.IsOnClipboard<TestUnit>())
				{
					ClipboardHelper.PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(this, true);
				}
				else if (SybeNixClipboardBase.IsOnClipboard<PlannedTestUnit>())
				{
					ClipboardHelper.PastePlannedTestUnitToPlannedTestUnitOrTestTemplate(this);
				}
			}
		}

		private void refreshAllToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.MainForm.MainTree.RefreshAll();
		}

		private void startNewTestRunToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// Starting a run uses the owner's TestPlanHolder, not the template holder itself.
			EditHelper.DoStartNewTestRun(Owner.TestPlanHolder);
		}
		#endregion
		#endregion
	}
}
