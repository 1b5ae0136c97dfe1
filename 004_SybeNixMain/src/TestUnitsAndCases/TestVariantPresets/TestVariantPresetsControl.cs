using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using System;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.TestUnitsAndCases.QuickStyles;
using SybeNix.Main.UI.TestUnitsAndCases.QuickStyles;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.Helper.Base;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
	/// <summary>
	/// MyUserControl for editing test variants.
	/// </summary>
	public partial class TestVariantPresetsControl : ExtendedUserControlBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TestVariantPresetsControl"/> class.
		/// </summary>
		public TestVariantPresetsControl()
			: base()
		{
			InitializeComponent();
		}

		#region EventHandling
		/// <summary>
		/// Handles the DoubleClick event of the presetsGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void attributeStylesListView_DoubleClick(object sender, EventArgs e)
		{
			// Refreshes the button states first so they match the selection the double-click just
			// made; the edit itself goes through the Edit button's handler.
			this.UpdateUI();
			if (this.presetsGridView.GetSelectedDataRowCount() > 0)
			{
				this.buttonEdit.PerformClick();
			}
		}

		/// <summary>
		/// Updates all User Interface Elements. (For Show/Hide)
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();

			// Edit and Clone work on one preset only, while Delete accepts any multi-selection of
			// one or more.
			this.buttonEdit.Enabled =
			this.buttonClone.Enabled = presetsGridView.GetSelectedDataRowCount() == 1;
			this.buttonDelete.Enabled = presetsGridView.GetSelectedDataRowCount() > 0;
		}

		/// <summary>
		/// Copys the DBObjects information to the controls.
		/// </summary>
		public override void FillItemToControls()
		{
			base.FillItemToControls();
			this.fillGrid();
		}

		/// <summary>
		/// Fills the grid.
		/// </summary>
		private void fillGrid()
		{
			var testvariabtes = AppHost.MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariantPresets();
			this.presetsGridControl.DataSource = testvariabtes;

			// Runs after binding because it depends on the loaded category values; with a single
			// category the grouping row is hidden.
			this.presetsGridView.HideGroupingWhenOnlyOneValue(this.gridColumn10);
		}

		/// <summary>
		/// Handles the Click event of the buttonNew control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonNew_Click(object sender, EventArgs e)
		{
			var t = AppHost.MainHost.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPreset();
			using (var frmEdit = new TestVariantPresetEditFormNew())
			{
				frmEdit.Initialize(t);
				if (frmEdit.ShowDialog(this) == DialogResult.OK)
				{
					// A new preset is only stored on OK; on cancel it is simply dropped.
					t.Store();
					this.fillGrid();
					this.UpdateUI();
				}
			}
		}

		/// <summary>
		/// Handles the Click event of the buttonEdit control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonEdit_Click(object sender, EventArgs e)
		{
			var t = this.presetsGridView.GetRow(this.presetsGridView.GetSelectedRows()[0]) as TestVariantPreset;
			using (var frmEdit = new TestVariantPresetEditFormNew())
			{
				frmEdit.Initialize(t);
				if (frmEdit.ShowDialog(this) == DialogResult.OK)
				{
					t.Store();
					this.fillGrid();
				}
				else
				{
					// Cancel path: the dialog was handed the grid's own preset object, so Reload
					// drops any changes it made, which would otherwise stay visible in the grid
					// without being stored.
					t.Reload();
				}
			}
		}

		/// <summary>
		/// Handles the Click event of the buttonDelete control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			var selectedItems = new TestVariantPresetCollection();
			selectedItems.AddRange(this.presetsGridView.GetSelectedRows().Select(item => this.presetsGridView.GetRow(item) as TestVariantPreset));

			// The reference check covers the whole selection at once, so if any selected preset is
			// still referenced, none of them is deleted.
			if (selectedItems.Count > 0 && AppHost.MainHost.Current.CurrentProject.TestVariantManager.HasElementReferences(selectedItems))
			{
				MyMessageBox.Show(new MyMessageBoxInformation
				{
					Owner = this,
					Text = Resources.SR_TestVariantsControl_buttonDeleteClick_Cannot06,
					Caption = "SybeNix Management " + AppVersionInfo.Version.Major,
					Buttons = MessageBoxButtons.OK,
					Icon = MessageBoxIcon.Exclamation
				});
				return;
			}

			var message = new MyMessageBoxInformation
			{
				Owner = this,
				Text = Resources.SR_TestVariantPresetsControl_buttonDeleteClick_DeleteTheSelectedPreset,
				Caption = "SybeNix Management " + AppVersionInfo.Version.Major,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
			}.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
				.SetButtonText(DialogResult.No, Resources.SR_Cancel);

			if (MyMessageBox.Show(message) == DialogResult.Yes)
			{
				// Modal dialogs leave the selection unchanged, so re-reading it here yields the
				// same presets that passed the reference check.
				foreach (var t in this.presetsGridView.GetSelectedRows().Select(item => this.presetsGridView.GetRow(item) as TestVariantPreset))
					t.Delete();

				this.fillGrid();
			}
		}

		/// <summary>
		/// Handles the Load event of the testVariantsControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void testVariantsControl_Load(object sender, EventArgs e)
		{
			// Data loading needs the current project from the app host, so it is skipped in the
			// designer.
			if (!this.DesignMode)
			{
				this.InitiallyFillLists();
				this.FillItemToControls();
				// Runs last so the button states reflect the filled grid.
				this.UpdateUI();
			}
		}

		/// <summary>
		/// Handles the Click event of the buttonClone control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonClone_Click(object sender, EventArgs e)
		{
			// DeepClone gives the copy its own data, so storing it leaves the original untouched;
			// the copy is stored at once, without the edit dialog.
			var t = (this.presetsGridView.GetRow(this.presetsGridView.GetSelectedRows()[0]) as TestVariantPreset).DeepClone();
			t.Name = string.Format(Resources.SR_UserManagementForm_CopyOf, t.Name);

			t.Store();
			this.fillGrid();
			this.UpdateUI();
		}

		/// <summary>
		/// Handles the FocusedRowChanged event of the presetsGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs"/> instance containing the event data.</param>
		private void presetsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Focus and selection changes can each alter the selected row count, so both refresh
			// the buttons.
			this.UpdateUI();
		}

		/// <summary>
		/// Handles the SelectionChanged event of the presetsGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.Data.SelectionChangedEventArgs"/> instance containing the event data.</param>
		private void presetsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			this.UpdateUI();
		}
		#endregion
	}
}
