/*
 * Shows a project's predefined test environments by name in a read-only grid, with New, Edit and
 * Delete buttons and two check boxes bound to project settings. Data loads lazily: the first time
 * the control becomes visible, or a New or Edit click arrives, the grid is bound to the manager's
 * collection and the check boxes are filled from the settings. New and Edit open
 * PredefinedEnvironmentEditForm modally and store the environment only when the dialog returns OK.
 * Each check box change writes both flags back to the settings and stores them, unless the control
 * is loading them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Project.Environments;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Project.Environments
{
	public class PredefinedEnvironmentsUserControl : ExtendedUserControlBase
	{
		private IContainer components;
		private MySimpleButton buttonEdit;
		private MySimpleButton buttonNew;
		private MySimpleButton buttonDelete;
		private MyGridControl gridControl1;
		private MyGridView gridView1;
		private GridColumn gridColumn1;
		private MyCheckEdit canDeactivateCheckEdit;
		private MyCheckEdit allowOnlyOneActiveCheckEdit;

		/// <summary>
		/// Starts true, so CheckedChanged events fired while the designer code sets up the check
		/// boxes do not write settings.
		/// </summary>
		private bool _ignore = true;
		/// <summary>
		/// Set before loading, so the load runs only once per control instance.
		/// </summary>
		private bool _initialized = false;

		public PredefinedEnvironmentsUserControl()
		{
			InitializeComponent();
		}

		private void checkAndInitialize()
		{
			// Also reached from the button handlers, because they cast gridControl1.DataSource and
			// need it bound first.
			if (!_initialized)
			{
				_initialized = true;
				refillGrid();
				// Raised around the assignments so that loading the settings into the check boxes
				// does not store them straight back.
				_ignore = true;
				this.allowOnlyOneActiveCheckEdit.Checked = MainHost.Current.CurrentProject.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment;
				this.canDeactivateCheckEdit.Checked = MainHost.Current.CurrentProject.Settings.AllowDisablingTestEnvironments;
				_ignore = false;
			}

		}

		private void refillGrid()
		{
			// The grid's single column shows the Name field of each environment in this
			// collection.
			gridControl1.DataSource = MainHost.Current.CurrentProject.TestEnvironmentManager.GetAllPredefinedEnvironments();
		}


		private void NewButton_Click(object sender, EventArgs e)
		{
			checkAndInitialize();

			PredefinedTestEnvironment newOne = MainHost.Current.CurrentProject.TestEnvironmentManager.CreateNewPredefinedTestEnvironment();
			using (PredefinedEnvironmentEditForm frm = new PredefinedEnvironmentEditForm())
			{
				// The names of all listed environments are passed to the form together with the
				// new environment.
				var names = (from w in (PredefinedTestEnvironmentCollection)this.gridControl1.DataSource select w.Name).ToArray();
				frm.Initialize(newOne, names);
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					// The new environment is stored only on OK, then the grid is rebound so it
					// appears.
					newOne.Store(null);
					refillGrid();
					UpdateUI();
				}
			}
		}

		private void EditButton_Click(object sender, EventArgs e)
		{
			checkAndInitialize();

			// Takes the first selected row. UpdateUI enables this button only when exactly one
			// data row is selected.
			var current = (PredefinedTestEnvironment)this.gridView1.GetRow(gridView1.GetSelectedRows()[0]);

			using (PredefinedEnvironmentEditForm frm = new PredefinedEnvironmentEditForm())
			{
				var names = (from w in (PredefinedTestEnvironmentCollection)this.gridControl1.DataSource select w.Name).ToList();
				// Drops the edited environment's own name from the list. For example, with A, B
				// and C listed, editing B passes A and C.
				names.RemoveAll(l => l == current.Name);
				frm.Initialize(current, names.ToArray());
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					current.Store(null);
					refillGrid();
					UpdateUI();
				}
				else
				{
					// The form works on the grid's own object, so a cancel reloads it to drop any
					// unsaved edits.
					current.Reload();
				}
			}
		}

		private void store()
		{
			// Both flags are written and stored together, whichever check box changed.
			MainHost.Current.CurrentProject.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment = this.allowOnlyOneActiveCheckEdit.Checked;
			MainHost.Current.CurrentProject.Settings.AllowDisablingTestEnvironments = this.canDeactivateCheckEdit.Checked;
			MainHost.Current.CurrentProject.Settings.Store();
		}



		public override void UpdateUI()
		{
			base.UpdateUI();
			// With zero or several rows selected, Delete and Edit are both disabled.
			this.buttonDelete.Enabled = this.gridView1.GetSelectedDataRowCount() == 1;
			this.buttonEdit.Enabled = this.gridView1.GetSelectedDataRowCount() == 1;
		}


		private void DeleteButton_Click(object sender, EventArgs e)
		{

			if (MyMessageBox.Show(new MyMessageBoxInformation()
			{
				Owner = this,
				Text = Resources.ConfirmDeleteEnvironment,
				Caption = String.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
			}.SetButtonText(DialogResult.Yes, SybeNix.Main.Properties.Resources.SR_Delete)
								 .SetButtonText(DialogResult.No, SybeNix.Main.Properties.Resources.SR_Cancel)
				) == DialogResult.Yes)
			{
				// Deletes the environment behind every selected row, then rebinds the grid.
				foreach (int index in gridView1.GetSelectedRows())
				{
					PredefinedTestEnvironment current = (PredefinedTestEnvironment)this.gridView1.GetRow(index);
					current.Delete();
				}
				refillGrid();
				UpdateUI();
			}
			refillGrid();
			UpdateUI();
		}

		private void HtmlEditorTextModulesControl_Load(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				UpdateUI();
			}
		}

		private void HtmlEditorTextModulesControl_VisibleChanged(object sender, EventArgs e)
		{
			// Data loading waits until the control is shown at run time.
			if (!base.DesignMode && this.Visible)
			{
				checkAndInitialize();
				UpdateUI();
			}
		}

		private void gridView1_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on a row takes the same path as clicking Edit.
			this.buttonEdit.PerformClick();
		}

		private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			UpdateUI();
		}

		private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			UpdateUI();
		}

		private void allowOnlyOneActiveCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			if (!_ignore) store();
		}

		private void canDeactivateCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			if (!_ignore) store();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the controls and wires their events; gridColumn1 shows Name, and the grid view
		/// is not editable.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PredefinedEnvironmentsUserControl));
			this.buttonEdit = new MySimpleButton();
			this.buttonNew = new MySimpleButton();
			this.buttonDelete = new MySimpleButton();
			this.gridControl1 = new MyGridControl();
			this.gridView1 = new MyGridView();
			this.gridColumn1 = new GridColumn();
			this.canDeactivateCheckEdit = new MyCheckEdit();
			this.allowOnlyOneActiveCheckEdit = new MyCheckEdit();
			((ISupportInitialize)(this.gridControl1)).BeginInit();
			((ISupportInitialize)(this.gridView1)).BeginInit();
			((ISupportInitialize)(this.canDeactivateCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.allowOnlyOneActiveCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonEdit
			// 
			resources.ApplyResources(this.buttonEdit, "buttonEdit");
			this.buttonEdit.Appearance.Font = ((Font)(resources.GetObject("buttonEdit.Appearance.Font")));
			this.buttonEdit.Appearance.Options.UseFont = true;
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.WantDrawFocusRectangle = true;
			this.buttonEdit.Click += new EventHandler(this.EditButton_Click);
			// 
			// buttonNew
			// 
			resources.ApplyResources(this.buttonNew, "buttonNew");
			this.buttonNew.Appearance.Font = ((Font)(resources.GetObject("buttonNew.Appearance.Font")));
			this.buttonNew.Appearance.Options.UseFont = true;
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.WantDrawFocusRectangle = true;
			this.buttonNew.Click += new EventHandler(this.NewButton_Click);
			// 
			// buttonDelete
			// 
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Appearance.Font = ((Font)(resources.GetObject("buttonDelete.Appearance.Font")));
			this.buttonDelete.Appearance.Options.UseFont = true;
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.WantDrawFocusRectangle = true;
			this.buttonDelete.Click += new EventHandler(this.DeleteButton_Click);
			// 
			// gridControl1
			// 
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.Cursor = Cursors.Default;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new GridColumn[] {
			this.gridColumn1});
			resources.ApplyResources(this.gridView1, "gridView1");
			this.gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsDetail.EnableMasterViewMode = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
			this.gridView1.OptionsView.ShowColumnHeaders = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
			this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.FieldName = "Name";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowMove = false;
			this.gridColumn1.OptionsColumn.AllowShowHide = false;
			// 
			// canDeactivateCheckEdit
			// 
			resources.ApplyResources(this.canDeactivateCheckEdit, "canDeactivateCheckEdit");
			this.canDeactivateCheckEdit.Name = "canDeactivateCheckEdit";
			this.canDeactivateCheckEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("canDeactivateCheckEdit.Properties.Appearance.Font")));
			this.canDeactivateCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.canDeactivateCheckEdit.Properties.AutoWidth = true;
			this.canDeactivateCheckEdit.Properties.Caption = resources.GetString("canDeactivateCheckEdit.Properties.Caption");
			this.canDeactivateCheckEdit.CheckedChanged += new EventHandler(this.canDeactivateCheckEdit_CheckedChanged);
			// 
			// allowOnlyOneActiveCheckEdit
			// 
			resources.ApplyResources(this.allowOnlyOneActiveCheckEdit, "allowOnlyOneActiveCheckEdit");
			this.allowOnlyOneActiveCheckEdit.Name = "allowOnlyOneActiveCheckEdit";
			this.allowOnlyOneActiveCheckEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("allowOnlyOneActiveCheckEdit.Properties.Appearance.Font")));
			this.allowOnlyOneActiveCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.allowOnlyOneActiveCheckEdit.Properties.AutoWidth = true;
			this.allowOnlyOneActiveCheckEdit.Properties.Caption = resources.GetString("allowOnlyOneActiveCheckEdit.Properties.Caption");
			this.allowOnlyOneActiveCheckEdit.CheckedChanged += new EventHandler(this.allowOnlyOneActiveCheckEdit_CheckedChanged);
			// 
			// PredefinedEnvironmentsUserControl
			// 
			this.Appearance.BackColor = ((Color)(resources.GetObject("PredefinedEnvironmentsUserControl.Appearance.BackColor")));
			this.Appearance.Font = ((Font)(resources.GetObject("PredefinedEnvironmentsUserControl.Appearance.Font")));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.allowOnlyOneActiveCheckEdit);
			this.Controls.Add(this.canDeactivateCheckEdit);
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.buttonDelete);
			this.Name = "PredefinedEnvironmentsUserControl";
			resources.ApplyResources(this, "$this");
			this.Load += new EventHandler(this.HtmlEditorTextModulesControl_Load);
			this.VisibleChanged += new EventHandler(this.HtmlEditorTextModulesControl_VisibleChanged);
			((ISupportInitialize)(this.gridControl1)).EndInit();
			((ISupportInitialize)(this.gridView1)).EndInit();
			((ISupportInitialize)(this.canDeactivateCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this.allowOnlyOneActiveCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
