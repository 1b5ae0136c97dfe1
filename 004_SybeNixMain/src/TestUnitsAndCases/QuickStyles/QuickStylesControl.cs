/*
 * Shows the current project's quick styles in a read-only, multi-select grid, grouped and sorted
 * by UICategoryName, with New, Edit and Delete buttons. On load it fills the grid from the
 * project's QuickManager and sets which buttons are enabled. Each change goes through a modal edit
 * form or a Yes/No confirmation box. It then stores or deletes the styles, rebinds the whole grid
 * and raises the matching before/after events. UpdateUI recomputes button state and runs after
 * every selection change, focus change and data change.
 */
#region

using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.TestUnitsAndCases.QuickStyles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.RuntimeWindowsMain.Code.UI;

#endregion

namespace SybeNix.Main.TestUnitsAndCases.QuickStyles {
  public class QuickStylesControl : ExtendedUserControlBase {
    public QuickStylesControl() {
      InitializeComponent();
    }

    /// <summary>
    /// Raised only after the user confirms the edit dialog, just before the new style is stored; a
    /// cancelled dialog raises no events.
    /// </summary>
    public event EventHandler BeforeNew;

    private void OnBeforeNew(EventArgs args) {
      BeforeNew?.Invoke(this, args);
    }

    public event EventHandler AfterNew;

    private void OnAfterNew(EventArgs args) {
      AfterNew?.Invoke(this, args);
    }

    public event EventHandler AfterDelete;

    private void OnAfterDelete(EventArgs args) {
      AfterDelete?.Invoke(this, args);
    }

    public event EventHandler BeforeEdit;

    private void OnBeforeEdit(EventArgs args) {
      BeforeEdit?.Invoke(this, args);
    }

    public event EventHandler AfterEdit;

    private void OnAfterEdit(EventArgs args) {
      AfterEdit?.Invoke(this, args);
    }

    /// <summary>
    /// Button state is refreshed first so that it matches the current selection before the edit is
    /// triggered for the selected row.
    /// </summary>
    private void quicksListView_DoubleClick(object sender, EventArgs e) {
      UpdateUI();
      if (stylesGridView.GetSelectedDataRowCount() > 0) {
        buttonEdit.PerformClick();
      }
    }

    public override void UpdateUI() {
      base.UpdateUI();

      // Edit reads only the first selected row, so it needs exactly one; Delete handles all of
      // them. For example, three selected rows leave Edit disabled and Delete enabled.
      buttonEdit.Enabled = stylesGridView.GetSelectedDataRowCount() == 1;
      buttonDelete.Enabled = stylesGridView.GetSelectedDataRowCount() > 0;
    }

    public override void FillItemToControls() {
      base.FillItemToControls();

      fillGrid();
    }

    /// <summary>
    /// Replaces the data source with a fresh collection each time, so the grid always reflects what
    /// is stored after a create, edit or delete.
    /// </summary>
    private void fillGrid() {
      QuickStyleCollection items = MainHost.Current.CurrentProject.QuickManager.GetAllQuickStyles();
      stylesGridControl.DataSource = items;
      XtraGridViewGroupingHelper.HideGroupingWhenOnlyOneValue(stylesGridView, gridColumn10);
    }

    private void QuickStylesControl_Load(object sender, EventArgs e) {
      // Skipped in the designer, where MainHost.Current and the project are not set up.
      if (!DesignMode) {
        InitiallyFillLists();
        FillItemToControls();

        UpdateUI();
      }
    }

    private void buttonNew_Click(object sender, EventArgs e) {
      // The style is created before the dialog opens but is stored only when the user clicks OK.
      QuickStyle quickStyle = MainHost.Current.CurrentProject.QuickManager.CreateNewQuickStyle();

      using (QuickStyleEditForm quickStyleForm = new QuickStyleEditForm()) {
        quickStyleForm.Initialize(quickStyle);
        if (quickStyleForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
          OnBeforeNew(EventArgs.Empty);
          quickStyle.Store();
          fillGrid();
          UpdateUI();
          OnAfterNew(EventArgs.Empty);
        }
      }
    }

    private void buttonEdit_Click(object sender, EventArgs e) {
      // Takes the first selected row handle; UpdateUI enables this button only when exactly one
      // row is selected.
      QuickStyle quickStyle = (QuickStyle)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0]);

      using (QuickStyleEditForm quickStyleForm = new QuickStyleEditForm()) {
        quickStyleForm.Initialize(quickStyle);
        if (quickStyleForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
          OnBeforeEdit(EventArgs.Empty);
          quickStyle.Store();
          fillGrid();
          UpdateUI();
          OnAfterEdit(EventArgs.Empty);
        } else {
          // On cancel the style is reloaded, so any changes made to this object while the dialog
          // was open are dropped.
          quickStyle.Reload();
        }
      }
    }

    private void buttonDelete_Click(object sender, EventArgs e) {
      // Button2 (No) is the default button, so pressing Enter does not delete anything.
      if (MyMessageBox.Show(new MyMessageBoxInformation {
        Owner = this,
        Text = Resources.ConfirmDeleteQuickStyleFields,
        Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
        Buttons = System.Windows.Forms.MessageBoxButtons.YesNo,
        Icon = System.Windows.Forms.MessageBoxIcon.Question,
        DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button2
      }.SetButtonText(System.Windows.Forms.DialogResult.Yes, Resources.SR_Delete)
       .SetButtonText(System.Windows.Forms.DialogResult.No, Resources.SR_Cancel)) == System.Windows.Forms.DialogResult.Yes) {
        // The selected row handles are read before fillGrid rebinds the grid. Rows that yield no
        // QuickStyle, such as group rows, are skipped by the null-conditional call.
        foreach (int rowNo in stylesGridView.GetSelectedRows()) {
          QuickStyle quickStyle = (QuickStyle)stylesGridView.GetRow(rowNo);
          quickStyle?.Delete();
        }
        fillGrid();
        UpdateUI();
        OnAfterDelete(EventArgs.Empty);
      }
    }

    private void stylesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
      UpdateUI();
    }

    private void stylesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
      UpdateUI();
    }

    #region Designer-generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickStylesControl));
      buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      stylesGridControl = new MyGridControl();
      stylesGridView = new MyGridView();
      gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)stylesGridControl).BeginInit();
      ((System.ComponentModel.ISupportInitialize)stylesGridView).BeginInit();
      SuspendLayout();

      resources.ApplyResources(buttonEdit, "buttonEdit");
      ((BaseStyleControl)buttonEdit).Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonEdit.Appearance.Font");
      ((BaseStyleControl)buttonEdit).Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonEdit.Appearance.GradientMode");
      ((BaseStyleControl)buttonEdit).Appearance.Image = (System.Drawing.Image)resources.GetObject("buttonEdit.Appearance.Image");
      ((BaseStyleControl)buttonEdit).Appearance.Options.UseFont = true;
      buttonEdit.Name = "buttonEdit";
      buttonEdit.WantDrawFocusRectangle = true;
      buttonEdit.Click += buttonEdit_Click;
      resources.ApplyResources(buttonDelete, "buttonDelete");
      ((BaseStyleControl)buttonDelete).Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonDelete.Appearance.Font");
      ((BaseStyleControl)buttonDelete).Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonDelete.Appearance.GradientMode");
      ((BaseStyleControl)buttonDelete).Appearance.Image = (System.Drawing.Image)resources.GetObject("buttonDelete.Appearance.Image");
      ((BaseStyleControl)buttonDelete).Appearance.Options.UseFont = true;
      buttonDelete.Name = "buttonDelete";
      buttonDelete.WantDrawFocusRectangle = true;
      buttonDelete.Click += buttonDelete_Click;
      resources.ApplyResources(buttonNew, "buttonNew");
      ((BaseStyleControl)buttonNew).Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonNew.Appearance.Font");
      ((BaseStyleControl)buttonNew).Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonNew.Appearance.GradientMode");
      ((BaseStyleControl)buttonNew).Appearance.Image = (System.Drawing.Image)resources.GetObject("buttonNew.Appearance.Image");
      ((BaseStyleControl)buttonNew).Appearance.Options.UseFont = true;
      buttonNew.Name = "buttonNew";
      buttonNew.WantDrawFocusRectangle = true;
      buttonNew.Click += buttonNew_Click;
      resources.ApplyResources(stylesGridControl, "stylesGridControl");
      stylesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("stylesGridControl.EmbeddedNavigator.AccessibleDescription");
      stylesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("stylesGridControl.EmbeddedNavigator.AccessibleName");
      stylesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("stylesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      stylesGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("stylesGridControl.EmbeddedNavigator.Anchor")));
      stylesGridControl.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image)resources.GetObject("stylesGridControl.EmbeddedNavigator.BackgroundImage");
      stylesGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("stylesGridControl.EmbeddedNavigator.BackgroundImageLayout")));
      stylesGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("stylesGridControl.EmbeddedNavigator.ImeMode")));
      stylesGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("stylesGridControl.EmbeddedNavigator.MaximumSize")));
      stylesGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("stylesGridControl.EmbeddedNavigator.TextLocation")));
      stylesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("stylesGridControl.EmbeddedNavigator.ToolTip");
      stylesGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("stylesGridControl.EmbeddedNavigator.ToolTipIconType")));
      stylesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("stylesGridControl.EmbeddedNavigator.ToolTipTitle");
      stylesGridControl.MainView = stylesGridView;
      stylesGridControl.Name = "stylesGridControl";
      stylesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { stylesGridView });
      resources.ApplyResources(stylesGridView, "stylesGridView");
      stylesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn10, gridColumn1 });
      stylesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      stylesGridView.GridControl = stylesGridControl;
      stylesGridView.GroupCount = 1;
      stylesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
      stylesGridView.Name = "stylesGridView";
      stylesGridView.OptionsBehavior.AllowIncrementalSearch = true;
      stylesGridView.OptionsBehavior.AutoExpandAllGroups = true;
      stylesGridView.OptionsBehavior.Editable = false;
      stylesGridView.OptionsCustomization.AllowFilter = false;
      stylesGridView.OptionsCustomization.AllowGroup = false;
      stylesGridView.OptionsDetail.EnableMasterViewMode = false;
      stylesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      stylesGridView.OptionsSelection.MultiSelect = true;
      stylesGridView.OptionsView.ShowGroupPanel = false;
      stylesGridView.OptionsView.ShowIndicator = false;
      stylesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending) });
      stylesGridView.SelectionChanged += stylesGridView_SelectionChanged;
      stylesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(stylesGridView_FocusedRowChanged);
      stylesGridView.DoubleClick += quicksListView_DoubleClick;
      resources.ApplyResources(gridColumn10, "gridColumn10");
      gridColumn10.FieldName = "UICategoryName";
      gridColumn10.Name = "gridColumn10";
      resources.ApplyResources(gridColumn1, "gridColumn1");
      gridColumn1.FieldName = "Name";
      gridColumn1.Name = "gridColumn1";
      resources.ApplyResources(this, "$this");
      Appearance.Font = (System.Drawing.Font)resources.GetObject("QuickStylesControl.Appearance.Font");
      Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("QuickStylesControl.Appearance.GradientMode");
      Appearance.Image = (System.Drawing.Image)resources.GetObject("QuickStylesControl.Appearance.Image");
      Appearance.Options.UseFont = true;
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      Controls.Add(stylesGridControl);
      Controls.Add(buttonEdit);
      Controls.Add(buttonDelete);
      Controls.Add(buttonNew);
      Name = "QuickStylesControl";
      Load += QuickStylesControl_Load;
      ((System.ComponentModel.ISupportInitialize)stylesGridControl).EndInit();
      ((System.ComponentModel.ISupportInitialize)stylesGridView).EndInit();
      ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// gridColumn10 is the UICategoryName column used for grouping and sorting; gridColumn1 shows
    /// Name.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
    private MyGridControl stylesGridControl;
    private MyGridView stylesGridView;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
  }
}
