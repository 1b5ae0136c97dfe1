/*
 * Edits the review settings of a project: a property grid shows a provider built from the
 * settings' project, and a grid lists the review trigger e-mails with New, Edit and Delete
 * buttons. Assigning Settings copies the settings' e-mail list into a working list and fills the
 * controls. All button actions change only that working list, and FillControlsToItem writes it
 * back to the settings as an array. Each change rebuilds the grid's data source from the list and
 * then refreshes the button states through UpdateUI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using SybeNix.AppVersion;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Review;
using SybeNix.Runtime.Code.BusinessLogic.Projects.SettingProperties;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.Properties;
using DevExpress.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using Ralvenor.VoyagerLibrary.Tools;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace SybeNix.Main.Project.Settings
{
  public class ProjectReviewSettingsEditUserControl : ExtendedUserControlBase
  {
    #region Constructor, Destructor and Init Form
    public ProjectReviewSettingsEditUserControl()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjectReviewSettingsEditUserControl));
      this.settingsPropertyGrid = new ExtendedPropertyGridControl();
      this.buttonDelete = new MySimpleButton();
      this.buttonEdit = new MySimpleButton();
      this.buttonNew = new MySimpleButton();
      this.emailGridControl = new MyGridControl();
      this.emailGridView = new MyGridView();
      this.subjectGridColumn = new GridColumn();
      this.fromStateGridColumn = new GridColumn();
      this.toStateGridColumn = new GridColumn();
      this.userNameLabel = new MyLabelControl();
      ((ISupportInitialize)(this.emailGridControl)).BeginInit();
      ((ISupportInitialize)(this.emailGridView)).BeginInit();
      this.SuspendLayout();
      //
      // settingsPropertyGrid
      //
      resources.ApplyResources(this.settingsPropertyGrid, "settingsPropertyGrid");
      this.settingsPropertyGrid.Appearance.Font = ((Font)(resources.GetObject("settingsPropertyGrid.Appearance.Font")));
      this.settingsPropertyGrid.Appearance.Options.UseFont = true;
      this.settingsPropertyGrid.Name = "settingsPropertyGrid";
      this.settingsPropertyGrid.ShowCategories = false;
      //
      // buttonDelete
      //
      resources.ApplyResources(this.buttonDelete, "buttonDelete");
      this.buttonDelete.Appearance.Font = ((Font)(resources.GetObject("buttonDelete.Appearance.Font")));
      this.buttonDelete.Appearance.Options.UseFont = true;
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.WantDrawFocusRectangle = true;
      this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
      //
      // buttonEdit
      //
      resources.ApplyResources(this.buttonEdit, "buttonEdit");
      this.buttonEdit.Appearance.Font = ((Font)(resources.GetObject("buttonEdit.Appearance.Font")));
      this.buttonEdit.Appearance.Options.UseFont = true;
      this.buttonEdit.Name = "buttonEdit";
      this.buttonEdit.WantDrawFocusRectangle = true;
      this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
      //
      // buttonNew
      //
      resources.ApplyResources(this.buttonNew, "buttonNew");
      this.buttonNew.Appearance.Font = ((Font)(resources.GetObject("buttonNew.Appearance.Font")));
      this.buttonNew.Appearance.Options.UseFont = true;
      this.buttonNew.Name = "buttonNew";
      this.buttonNew.WantDrawFocusRectangle = true;
      this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
      //
      // emailGridControl
      //
      resources.ApplyResources(this.emailGridControl, "emailGridControl");
      this.emailGridControl.MainView = this.emailGridView;
      this.emailGridControl.Name = "emailGridControl";
      this.emailGridControl.ViewCollection.AddRange(new BaseView[] {
        this.emailGridView});
      //
      // emailGridView
      //
      this.emailGridView.Columns.AddRange(new GridColumn[] {
        this.subjectGridColumn,
        this.fromStateGridColumn,
        this.toStateGridColumn});
      this.emailGridView.EmptyText = "No items";
      this.emailGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
      this.emailGridView.GridControl = this.emailGridControl;
      resources.ApplyResources(this.emailGridView, "emailGridView");
      this.emailGridView.Name = "emailGridView";
      this.emailGridView.OptionsBehavior.AllowIncrementalSearch = true;
      this.emailGridView.OptionsBehavior.AutoExpandAllGroups = true;
      this.emailGridView.OptionsBehavior.Editable = false;
      this.emailGridView.OptionsCustomization.AllowFilter = false;
      this.emailGridView.OptionsCustomization.AllowGroup = false;
      this.emailGridView.OptionsDetail.EnableMasterViewMode = false;
      this.emailGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.emailGridView.OptionsSelection.MultiSelect = true;
      this.emailGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
      this.emailGridView.OptionsView.ShowGroupPanel = false;
      this.emailGridView.OptionsView.ShowIndicator = false;
      this.emailGridView.SelectionChanged += new SelectionChangedEventHandler(this.emailGridView_SelectionChanged);
      this.emailGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.emailGridView_FocusedRowChanged);
      this.emailGridView.DoubleClick += new EventHandler(this.emailGridView_DoubleClick);
      //
      // subjectGridColumn
      //
      resources.ApplyResources(this.subjectGridColumn, "subjectGridColumn");
      this.subjectGridColumn.FieldName = "Subject";
      this.subjectGridColumn.Name = "subjectGridColumn";
      //
      // fromStateGridColumn
      //
      resources.ApplyResources(this.fromStateGridColumn, "fromStateGridColumn");
      this.fromStateGridColumn.FieldName = "FromState";
      this.fromStateGridColumn.Name = "fromStateGridColumn";
      this.fromStateGridColumn.OptionsColumn.FixedWidth = true;
      //
      // toStateGridColumn
      //
      resources.ApplyResources(this.toStateGridColumn, "toStateGridColumn");
      this.toStateGridColumn.FieldName = "ToState";
      this.toStateGridColumn.Name = "toStateGridColumn";
      this.toStateGridColumn.OptionsColumn.FixedWidth = true;
      //
      // userNameLabel
      //
      this.userNameLabel.Appearance.Font = ((Font)(resources.GetObject("userNameLabel.Appearance.Font")));
      resources.ApplyResources(this.userNameLabel, "userNameLabel");
      this.userNameLabel.Name = "userNameLabel";
      //
      // ProjectReviewSettingsEditUserControl
      //
      this.Appearance.Font = ((Font)(resources.GetObject("ProjectReviewSettingsEditUserControl.Appearance.Font")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.userNameLabel);
      this.Controls.Add(this.buttonDelete);
      this.Controls.Add(this.buttonEdit);
      this.Controls.Add(this.buttonNew);
      this.Controls.Add(this.emailGridControl);
      this.Controls.Add(this.settingsPropertyGrid);
      this.Name = "ProjectReviewSettingsEditUserControl";
      resources.ApplyResources(this, "$this");
      this.Load += new EventHandler(this.ProjectReviewSettingsEditUserControl_Load);
      ((ISupportInitialize)(this.emailGridControl)).EndInit();
      ((ISupportInitialize)(this.emailGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    #region Private Fields
    private ProjectReviewSettings _settings;
    /// <summary>
    /// Working copy of the settings' e-mail entries, so that additions and removals reach the
    /// settings only when FillControlsToItem runs.
    /// </summary>
    private List<ReviewTriggerEMailInfo> _emailInfos;

    private IContainer components;
    private ExtendedPropertyGridControl settingsPropertyGrid;
    private MySimpleButton buttonDelete;
    private MySimpleButton buttonEdit;
    private MySimpleButton buttonNew;
    private MyGridControl emailGridControl;
    private MyGridView emailGridView;
    private GridColumn fromStateGridColumn;
    private GridColumn subjectGridColumn;
    private GridColumn toStateGridColumn;
    private MyLabelControl userNameLabel;
    #endregion
    
    #region Public Settings Properties
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ProjectReviewSettings Settings
    {
      get { return _settings; }
      set
      {
        _settings = value;
        // A null value throws here, because the setter reads the e-mail list straight away.
        _emailInfos = new List<ReviewTriggerEMailInfo>(_settings.TriggerEMailInfos);
        FillItemToControls();
      }
    }
    #endregion

    #region Public Methods
    public override void UpdateUI()
    {
      base.UpdateUI();
      // Both buttons need exactly one selected row. With none, or with two or more from the
      // multi-select grid, both are disabled.
      buttonDelete.Enabled = emailGridView.GetSelectedDataRowCount() == 1;
      buttonEdit.Enabled = emailGridView.GetSelectedDataRowCount() == 1;
    }

    public override void FillItemToControls()
    {
      base.FillItemToControls();
      // A new provider is created on every fill, built from the project rather than from the
      // settings object itself.
      settingsPropertyGrid.SelectedObject = new ProjectReviewSettingsPropertyGridProvider(_settings.Project);
      fillGrid();
    }

    #endregion

    private void fillGrid()
    {
      // Each wrapper keeps a reference to its entry, so Edit and Delete reach the objects in the
      // working list. The array is rebuilt after every change.
      emailGridControl.DataSource = _emailInfos.Select(i => new EMailWrapper(i)).ToArray();
    }

    public override void FillControlsToItem()
    {
      base.FillControlsToItem();
      // Both adding and removing entries happen only on the working list, so this line is where
      // they take effect on the settings.
      _settings.TriggerEMailInfos = _emailInfos.ToArray();
    }

    /// <summary>
    /// Row object for the grid whose property names match the column field names Subject, FromState
    /// and ToState.
    /// </summary>
    private sealed class EMailWrapper
    {
      public EMailWrapper(ReviewTriggerEMailInfo info)
      {
        Info = info;
      }

      public ReviewTriggerEMailInfo Info { get; }

      public string Subject => Info.Subject;

      /// <summary>
      /// Shows the state as its enum description text, not as the raw enum name.
      /// </summary>
      public string FromState => StringHelper.GetEnumDescription(Info.FromState, true);

      public string ToState => StringHelper.GetEnumDescription(Info.ToState, true);
    }

    #region Events
    private void emailGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      UpdateUI();
    }

    private void emailGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      UpdateUI();
    }

    private void buttonNew_Click(object sender, EventArgs e)
    {
      ReviewTriggerEMailInfo info = new ReviewTriggerEMailInfo();
      using (ReviewEMailTextEditForm form = new ReviewEMailTextEditForm())
      {
        form.Initialize(info);
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          // The new entry is added only on OK, so cancelling the dialog leaves the list unchanged.
          _emailInfos.Add(info);
          fillGrid();
          UpdateUI();
        }
      }
    }

    private void buttonEdit_Click(object sender, EventArgs e)
    {
      // UpdateUI enables this button only with exactly one selected row, so the first selected row
      // is the one to edit.
      ReviewTriggerEMailInfo item = ((EMailWrapper)emailGridView.GetRow(emailGridView.GetSelectedRows()[0])).Info;
      // The dialog edits a clone, so cancelling leaves the stored entry unchanged. On OK the
      // clone's values are copied back into the same object.
      ReviewTriggerEMailInfo clone = item.Clone() as ReviewTriggerEMailInfo;
      using (ReviewEMailTextEditForm form = new ReviewEMailTextEditForm())
      {
        form.Initialize(clone);
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          item.CopyFrom(clone, AttributeMaterialization.RecalcNewValues);
          fillGrid();
          UpdateUI();
        }
      }
    }

    private void buttonDelete_Click(object sender, EventArgs e)
    {
      if (MyMessageBox.Show(new MyMessageBoxInformation()
                            {
                              Owner = this,
                              Text = Resources.SR_ConfirmDeleteEMailText,
                              Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                              Buttons = MessageBoxButtons.YesNo,
                              Icon = MessageBoxIcon.Question,
                              DefaultButton = MessageBoxDefaultButton.Button2
                            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                             .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
      {
        // The loop removes entries only from the list. The grid's data source stays as it was
        // until fillGrid runs afterwards, so the row numbers remain valid during the loop.
        foreach (int row in emailGridView.GetSelectedRows())
        {
          ReviewTriggerEMailInfo item = ((EMailWrapper)emailGridView.GetRow(row)).Info;
          _emailInfos.Remove(item);
        }
        fillGrid();
        UpdateUI();
      }
    }

    private void emailGridView_DoubleClick(object sender, EventArgs e)
    {
      // Refreshes the button states first, so the edit opens only when exactly one row is
      // selected.
      UpdateUI();
      if (buttonEdit.Enabled)
      {
        buttonEdit.PerformClick();
      }
    }

    private void ProjectReviewSettingsEditUserControl_Load(object sender, EventArgs e)
    {
      // At run time only, sets the initial enabled state of the Edit and Delete buttons.
      if (!this.DesignMode)
      {
        UpdateUI();
      }
    }
    #endregion
  }
}
