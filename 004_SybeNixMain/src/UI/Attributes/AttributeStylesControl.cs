/*
 * Lists a project's attribute styles in a read-only, multi-select grid and lets the user create,
 * edit or delete them. Every change goes through a modal AttributeStyleEditForm or a confirmation
 * box. After a confirmed change, the control persists the item, rebinds the grid with a freshly
 * fetched collection, refreshes the button states and raises its Before/After events. Button
 * states are kept in step with the grid's selection by UpdateUI, which runs after every load,
 * change and selection or focus move.
 */
using System;
using System.Collections.Generic;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.TestUnitsAndCases.QuickStyles;
using DevExpress.XtraGrid.Columns;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.UI.Attributes
{
    public class AttributeStylesControl : SybeNix.Main.UI.Helper.Base.ExtendedUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl stylesGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView stylesGridView;
        private GridColumn gridColumn10;
        private GridColumn gridColumn1;

        public AttributeStylesControl()
        {
            InitializeComponent();
        }

		/// <summary>
		/// The Before events fire only after the user has confirmed the dialog, just before Store;
		/// the After events fire once the grid has been rebuilt.
		/// </summary>
		public event EventHandler BeforeNew;
		private void OnBeforeNew(EventArgs args)
		{
			if (BeforeNew != null)
			{
				BeforeNew(this, args);
			}
		}

		public event EventHandler AfterNew;
		private void OnAfterNew(EventArgs args)
		{
			if (AfterNew != null)
			{
				AfterNew(this, args);
			}
		}

		public event EventHandler AfterDelete;
		private void OnAfterDelete(EventArgs args)
		{
			if (AfterDelete != null)
			{
				AfterDelete(this, args);
			}
		}

		public event EventHandler BeforeEdit;
		private void OnBeforeEdit(EventArgs args)
		{
			if (BeforeEdit != null)
			{
				BeforeEdit(this, args);
			}
		}

		public event EventHandler AfterEdit;
		private void OnAfterEdit(EventArgs args)
		{
			if (AfterEdit != null)
			{
				AfterEdit(this, args);
			}
		}

		private void attributesListView_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking with nothing selected does nothing; otherwise it takes the same path
			// as the Edit button.
			if (stylesGridView.SelectedRowsCount > 0)
			{
				buttonEdit.PerformClick();
			}
		}

		public override void UpdateUI()
		{
			base.UpdateUI();

			// Edit is enabled only for exactly one row because its handler reads only the first
			// selected row, while delete loops over all selected rows. Example: with three rows
			// selected, Edit is disabled and Delete is enabled.
			buttonEdit.Enabled = (stylesGridView.SelectedRowsCount == 1);
			buttonDelete.Enabled = (stylesGridView.SelectedRowsCount > 0);
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();
			fillGrid();
		}

		private void fillGrid()
		{
			// The grid is rebound to a newly fetched collection every time, so callers must run
			// UpdateUI afterwards to re-evaluate the selection.
			AttributeStyleCollection coll = Host.Current.CurrentProject.AttributeManager.GetAllAttributeStyles();
			stylesGridControl.DataSource = coll;
            // gridColumn10 is the column the view groups and sorts by (UICategoryName), so this
            // helper must run after the new DataSource is set.
            XtraGridViewGroupingHelper.HideGroupingWhenOnlyOneValue(stylesGridView, gridColumn10);
		}

		private void AttributeStylesControl_Load(object sender, EventArgs e)
		{
			// Skipped in the designer, where no current project is available to query.
			if (!DesignMode)
			{
				InitiallyFillLists();
				FillItemToControls();
				UpdateUI();
			}
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			// The new style is created before the dialog opens, but it is stored only if the
			// dialog returns OK.
			AttributeStyle newItem = Host.Current.CurrentProject.AttributeManager.CreateNewAttributeStyle();
			using (var frm = new AttributeStyleEditForm())
			{
				frm.Initialize(newItem);
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					OnBeforeNew(EventArgs.Empty);
					newItem.Store();
					fillGrid();
					UpdateUI();
					OnAfterNew(EventArgs.Empty);
				}
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
            AttributeStyle item = (AttributeStyle)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0]);
            if (item == null) return;
			using (var frm = new AttributeStyleEditForm())
			{
				frm.Initialize(item);
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					OnBeforeEdit(EventArgs.Empty);
					item.Store();
					fillGrid();
					UpdateUI();
					OnAfterEdit(EventArgs.Empty);
				}
				else
				{
					// On cancel, Reload is needed because the dialog edited the very object the
					// grid row shows.
					item.Reload();
				}
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
            // Button2 (No) is the default, so pressing Enter does not delete.
            System.Windows.Forms.DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
			{
				Owner = this,
				Text = SybeNix.Main.Properties.Resources.SR_AttributeStylesControl_buttonDeleteClick_SelectedAttributeStyles,
				Caption = "SybeNix Management",
				Buttons = MessageBoxButtons.YesNo,
				Icon = System.Windows.Forms.MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2,
			}.SetButtonText(DialogResult.Yes, SybeNix.Main.Properties.Resources.SR_Delete)
							  .SetButtonText(DialogResult.No, SybeNix.Main.Properties.Resources.SR_Cancel));
			if (result == DialogResult.Yes)
			{
                // Handles for which GetRow returns no AttributeStyle are skipped. The grid is
                // refilled only once, after all deletions.
                foreach (int selectedRowHandle in stylesGridView.GetSelectedRows())
				{
                    AttributeStyle item = (AttributeStyle)stylesGridView.GetRow(selectedRowHandle);
					if (item != null) item.Delete();
				}

				fillGrid();
				UpdateUI();
				OnAfterDelete(EventArgs.Empty);
			}
		}

        /// <summary>
        /// Focus and selection changes both refresh the enabled state of the Edit and Delete
        /// buttons.
        /// </summary>
        private void stylesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        private void stylesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			UpdateUI();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: it wires the button and grid events and makes the view
        /// non-editable, multi-select and grouped by one column with auto-expanded groups.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeStylesControl));
            this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.stylesGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.stylesGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEdit.Appearance.Font")));
            this.buttonEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonEdit.Appearance.GradientMode")));
            this.buttonEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Appearance.Image")));
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
            this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNew.Appearance.GradientMode")));
            this.buttonNew.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Appearance.Image")));
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // stylesGridControl
            // 
            resources.ApplyResources(this.stylesGridControl, "stylesGridControl");
            this.stylesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("stylesGridControl.EmbeddedNavigator.AccessibleDescription");
            this.stylesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("stylesGridControl.EmbeddedNavigator.AccessibleName");
            this.stylesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("stylesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.stylesGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("stylesGridControl.EmbeddedNavigator.Anchor")));
            this.stylesGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stylesGridControl.EmbeddedNavigator.BackgroundImage")));
            this.stylesGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("stylesGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.stylesGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("stylesGridControl.EmbeddedNavigator.ImeMode")));
            this.stylesGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("stylesGridControl.EmbeddedNavigator.MaximumSize")));
            this.stylesGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("stylesGridControl.EmbeddedNavigator.TextLocation")));
            this.stylesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("stylesGridControl.EmbeddedNavigator.ToolTip");
            this.stylesGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("stylesGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.stylesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("stylesGridControl.EmbeddedNavigator.ToolTipTitle");
            this.stylesGridControl.MainView = this.stylesGridView;
            this.stylesGridControl.Name = "stylesGridControl";
            this.stylesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stylesGridView});
            // 
            // stylesGridView
            // 
            resources.ApplyResources(this.stylesGridView, "stylesGridView");
            this.stylesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn1});
            this.stylesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.stylesGridView.GridControl = this.stylesGridControl;
            this.stylesGridView.GroupCount = 1;
            this.stylesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.stylesGridView.Name = "stylesGridView";
            this.stylesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.stylesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.stylesGridView.OptionsBehavior.Editable = false;
            this.stylesGridView.OptionsCustomization.AllowFilter = false;
            this.stylesGridView.OptionsCustomization.AllowGroup = false;
            this.stylesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.stylesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.stylesGridView.OptionsSelection.MultiSelect = true;
            this.stylesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.stylesGridView.OptionsView.ShowGroupPanel = false;
            this.stylesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.stylesGridView.OptionsView.ShowIndicator = false;
            this.stylesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.stylesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.stylesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.stylesGridView_SelectionChanged);
            this.stylesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.stylesGridView_FocusedRowChanged);
            this.stylesGridView.DoubleClick += new System.EventHandler(this.attributesListView_DoubleClick);
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "UICategoryName";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // AttributeStylesControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributeStylesControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttributeStylesControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttributeStylesControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.stylesGridControl);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Name = "AttributeStylesControl";
            this.Load += new System.EventHandler(this.AttributeStylesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
