/*
 * Edits one TestUnit in a modal dialog. On Load it restores the window state and centres the form.
 * InitiallyFillLists then hides panels and tabs based on project settings and user permissions,
 * and FillItemToControls copies the unit into the controls. UpdateUI enables OK only for a
 * writable unit with a non-blank title. OK copies the controls back through FillControlsToItem and
 * closes the form through its DialogResult. TestUnit must be assigned before the form loads,
 * because every fill and update step dereferences it.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using SybeNix.Runtime;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.Main;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attributes;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.Modules;
using SybeNix.Main.Permissions;
using SybeNix.Main.TestUnitsAndCases.QuickStyles;
using SybeNix.Main.TestUnitsAndCases.TestCases;
using SybeNix.Main.TestUnitsAndCases.TestVariantPresets;
using SybeNix.Main.TestUnitsAndCases.TestVariants;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
#endregion

namespace SybeNix.Main.TestUnitsAndCases.TestUnits
{
  public class TestUnitEditForm : ExtendedFormBase
  {
    public TestUnitEditForm()
    {
      InitializeComponent();

      if (!DesignMode)
      {
        this.permissionsEditControl.BeforeAdd += permissionsEditControl_BeforeAdd;
      }
    }

    /// <summary>
    /// Read by UpdateUI to disable OK and the permission editing, and to lock the title of an
    /// existing unit.
    /// </summary>
    public bool IsReadOnly { get; set; }

    /// <summary>
    /// Must be non-null before Load; InitiallyFillLists, FillItemToControls, UpdateUI and
    /// FillControlsToItem all use it directly.
    /// </summary>
    public TestUnit TestUnit { get; set; }

    private void permissionsEditControl_BeforeAdd(object sender, EventArgs e)
    {
      // damit die Berechtigung zugeordnet werden kann, muss das testUnit erst gespeichert werden.
      FillControlsToItem();
      // FillControlsToItem runs first, so whatever StoreIfEmpty writes carries the title and other
      // values currently typed in the form.
      TestUnit.StoreIfEmpty();
    }

    public override void UpdateUI()
    {
      base.UpdateUI();
      // The title is trimmed before the check, so a title of only spaces counts as length 0 and
      // keeps OK disabled.
      this.buttonOK.Enabled = !IsReadOnly && ControlsAreWritable(TestUnit) && titleTextBox.Text.Trim().Length > 0;
      // Adding or editing permissions follows OK's state. A read-only dialog or a blank title
      // therefore also blocks the BeforeAdd path that stores the unit.
      this.permissionsEditControl.AllowNew = this.permissionsEditControl.AllowEdit = this.buttonOK.Enabled;
      // The title is locked only for a unit that is not empty. A new unit keeps an editable title
      // even when IsReadOnly is set.
      this.titleTextBox.Properties.ReadOnly = !TestUnit.IsEmpty && (IsReadOnly || !ControlsAreWritable(TestUnit));

      this.buttonOptions.Visible = !TestUnit.IsEmpty;
      // The apply handlers pass SelectedPreset on, so the options menu is enabled only while a
      // preset is selected.
      this.buttonOptions.Enabled = presetControl.SelectedPreset != null;
    }

    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // Each feature panel is hidden when its project setting is off. The repositioning below
      // depends on these Visible values.
      if (!MainHost.Current.CurrentProject.Settings.UseTestVariants)
      {
        this.variantPresetGroupBox.Visible = false;
      }

      if (!MainHost.Current.CurrentProject.Settings.SettingsQuickStyles.AllowQuickTestCases)
      {
        this.quickStylesPanel.Visible = false;
      }

      if (!MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.AttributesEnabled)
      {
        this.attributeStylesPanel.Visible = false;
      }

      // Moves the panels up to close gaps. Example: the preset box is hidden at Top 100 and
      // quickStylesPanel sits at Top 160. The quick styles panel moves to 100, so offsetYatt is 60
      // and attributeStylesPanel moves up by 60. If both upper panels are hidden, the attribute
      // panel takes Top 100 directly. If the preset box is visible, offsetYatt stays 0.
      var offsetYatt = 0;
      if (quickStylesPanel.Visible && !variantPresetGroupBox.Visible)
      {
        var top = quickStylesPanel.Top;
        quickStylesPanel.Top = variantPresetGroupBox.Top;
        offsetYatt = top - quickStylesPanel.Top;
      }

      if (attributeStylesPanel.Visible)
      {
        if (!quickStylesPanel.Visible && !variantPresetGroupBox.Visible)
        {
          attributeStylesPanel.Top = variantPresetGroupBox.Top;
        }
        else
        {
          attributeStylesPanel.Top -= offsetYatt;
        }
      }

      var project = MainHost.Current.CurrentProject;
      var permissionUserActionsController = new PermissionUserActionsController(project, project.Settings.CurrentUser);
      // The permissions tab is removed when the current user may not edit permissions on this
      // unit.
      if (!permissionUserActionsController.CanEditPermissions(TestUnit))
      {
        this.xtraTabControl1.TabPages.Remove(this.permissionsTabPage);
      }

      CheckHideBugTrackerTabPage(this.bugTrackerTabPage);

      // The permissions control is initialized only when the base check returns true.
      if (CheckHidePermissionsTabPage(this.permissionsTabPage))
      {
        this.permissionsEditControl.Initialize(TestUnit);
      }

      CheckHideAttributesTabPage(this.attributesTabPage);

      // The property grid is bound only when the information tab check returns true.
      if (CheckHideInformationTabPage(this.informationTabPage))
      {
        BindInformationsToPropertyGrid(TestUnit, this.propertyGrid);
      }
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();

      this.parentTextBox.Text = TestUnit.VisualParentPath;
      this.titleTextBox.Text = TestUnit.Title;

      // The description editor gets the unit's inline-image folder path plus a URL for that folder
      // built from the web server's base URL. FillControlsToItem reads it back with the same
      // folder path.
      this.descriptionControl.SetRawText(TestUnit.DescriptionRaw, TestUnit.HtmlEditorInlineImagesFolderPath.FullName, TestUnit.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);

      // The selector shows the effective preset rather than the unit's own default.
      // FillControlsToItem compares against that value when deciding what to store.
      this.presetControl.SelectedPreset = TestUnit.EffectiveDefaultTestVariantPreset;
      this.entailDefaultPresetCheckBox.Checked = TestUnit.EntailDefaultTestVariantPreset;

      this.attributesControl.Initialize(TestUnit, null, false);

      this.defaultQuickStyleTestCaseControl.Initialize(TestUnit, TestUnit.DefaultQuickStyleForNewTestCases, true);
      this.attributeStyleTestCaseControl.Initialize(TestUnit, TestUnit.DefaultAttributeStyleForChildElements, true);
    }

    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();

      TestUnit.Title = this.titleTextBox.Text.Trim();
      TestUnit.DescriptionRaw = this.descriptionControl.GetRawText(TestUnit.HtmlEditorInlineImagesFolderPath.FullName, true, true);
      TestUnit.EntailDefaultTestVariantPreset = this.entailDefaultPresetCheckBox.Checked;

      TestUnit.DefaultQuickStyleForNewTestCases = this.defaultQuickStyleTestCaseControl.SelectedStyle;
      TestUnit.DefaultAttributeStyleForChildElements = this.attributeStyleTestCaseControl.SelectedStyle;

      var selectedPreset = presetControl.SelectedPreset;
      var effectPreset = TestUnit.EffectiveDefaultTestVariantPreset;
      // Both presets are read before DefaultTestVariantPreset is assigned below. An own default
      // with ID 0 or less counts as not set in the comparison.
      var defaultPreset = TestUnit.DefaultTestVariantPreset;

      // The unit keeps its own default preset only when it differs from the effective one or was
      // already set. Example: the effective preset has ID 7 and the own default is null. Keeping 7
      // leaves it null, so the unit goes on using the effective value. Picking ID 9 stores 9. A
      // null selection always clears it; with no effective preset, the picked one is stored.
      if ((selectedPreset == null) || ((effectPreset != null) && (selectedPreset.ID == effectPreset.ID) && ((defaultPreset == null) || (defaultPreset.ID <= 0))))
      {
        TestUnit.DefaultTestVariantPreset = null;
      }
      else
      {
        TestUnit.DefaultTestVariantPreset = selectedPreset;
      }
    }

    private void testSuitEditForm_Load(object sender, EventArgs e)
    {
      // Restore window size and positions
      WinFormsPersistanceHelper.RestoreState(this);

      // Centering runs after the state restore, so the centered location replaces any restored
      // location.
      CenterToParent();

      // Lists and visibility are settled first, then the item values are filled in. UpdateUI runs
      // last, so OK reflects the loaded title.
      InitiallyFillLists();

      FillItemToControls();

      this.titleTextBox.Focus();
      this.titleTextBox.Select();

      UpdateUI();
    }

    /// <summary>
    /// Only copies the control values into TestUnit. The form closes through buttonOK's
    /// DialogResult OK, and this handler stores nothing beyond what FillControlsToItem does.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      FillControlsToItem();
    }

    /// <summary>
    /// Wired to titleTextBox.TextChanged, so the OK check is re-evaluated on every edit of the
    /// title.
    /// </summary>
    private void textBox2_TextChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void testSuitEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Save window size and positions
      WinFormsPersistanceHelper.SaveState(this);
    }

    /// <summary>
    /// Focuses the title again once the form is visible; the focus call during Load happens before
    /// the form is shown.
    /// </summary>
    private void TestSuitEditForm_Shown(object sender, EventArgs e)
    {
      this.titleTextBox.Focus();
    }

    private void buttonConfigureBugTracker_Click(object sender, EventArgs e)
    {
      ((BugTrackerModule)MainHost.Current.BugTrackerModule).Configure(this, TestUnit);
    }

    private void buttonConfigureTeamFoundationServer_Click(object sender, EventArgs e)
    {
      // When no TFS plug-in is available, GetTfsConnect returns null and the click does nothing.
      MainHost.Current.PlugInManager.GetTfsConnect()?.Configure(this, MainHost.Current.CurrentProject);
    }

    private void buttonApplyPresetsNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      TestVariantPresetApplier.Apply(this, TestUnit, this.presetControl.SelectedPreset, false);
    }

    private void buttonApplyPresetsNowRecursively_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The same call as the non-recursive item; only the final flag differs, true here and false
      // there.
      TestVariantPresetApplier.Apply(this, TestUnit, this.presetControl.SelectedPreset, true);
    }

    private void presetControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Keeps buttonOptions' Enabled state in step with the preset selection.
      UpdateUI();
    }

    #region Designer

    /// <summary>
    /// Holds the popup menu and bar manager, which were created with it, so Dispose releases them
    /// together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
    private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit titleTextBox;
    private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit parentTextBox;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
    private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl descriptionControl;
    private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit entailDefaultPresetCheckBox;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label4;
    private SybeNix.Main.TestUnitsAndCases.TestVariantPresets.TestVariantPresetsSelectControl presetControl;
    /// <summary>
    /// The designer creates it with AllowNew and AllowEdit false. UpdateUI enables both once OK is
    /// enabled.
    /// </summary>
    private SybeNix.Main.Permissions.ObjectPermissionsControl permissionsEditControl;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl variantPresetGroupBox;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage permissionsTabPage;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
    private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
    private SybeNix.Main.Attributes.AttributesControl attributesControl;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage bugTrackerTabPage;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureBugTracker;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureTeamFoundationServer;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl quickStylesPanel;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label5;
    private SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStyleSelectControl defaultQuickStyleTestCaseControl;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl attributeStylesPanel;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
    private SybeNix.Main.Attributes.AttributeStyleSelectControl attributeStyleTestCaseControl;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
    private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
    private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonOptions;
    private DevExpress.XtraBars.PopupMenu selectPopupMenu;
    private DevExpress.XtraBars.BarButtonItem buttonApplyPresetsNow;
    private DevExpress.XtraBars.BarButtonItem buttonApplyPresetsNowRecursively;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and applies their localized layout and text from resources. It wires the
    /// handlers for OK, title changes, preset changes, the two apply-preset menu items, and Load,
    /// Shown and FormClosing. OK and Cancel are also the AcceptButton and CancelButton, so Enter
    /// and Escape close the dialog with their DialogResult. The bar items take Ids 0 to 3, and
    /// MaxItemId is set to 4, one above the highest.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestUnitEditForm));
      this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
      this.titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
      this.parentTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
      this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.presetControl = new SybeNix.Main.TestUnitsAndCases.TestVariantPresets.TestVariantPresetsSelectControl();
      this.entailDefaultPresetCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
      this.label4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.permissionsEditControl = new SybeNix.Main.Permissions.ObjectPermissionsControl();
      this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
      this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.attributeStylesPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.attributeStyleTestCaseControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
      this.quickStylesPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      this.label5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
      this.defaultQuickStyleTestCaseControl = new SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStyleSelectControl();
      this.variantPresetGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      this.buttonOptions = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
      this.selectPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.buttonApplyPresetsNow = new DevExpress.XtraBars.BarButtonItem();
      this.buttonApplyPresetsNowRecursively = new DevExpress.XtraBars.BarButtonItem();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
      this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
      this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.permissionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
      this.bugTrackerTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.buttonConfigureBugTracker = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.buttonConfigureTeamFoundationServer = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
      ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.parentTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.entailDefaultPresetCheckBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
      this.xtraTabControl1.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.attributeStylesPanel)).BeginInit();
      this.attributeStylesPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.quickStylesPanel)).BeginInit();
      this.quickStylesPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.variantPresetGroupBox)).BeginInit();
      this.variantPresetGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.selectPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      this.xtraTabPage2.SuspendLayout();
      this.permissionsTabPage.SuspendLayout();
      this.attributesTabPage.SuspendLayout();
      this.bugTrackerTabPage.SuspendLayout();
      this.informationTabPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.WantDrawFocusRectangle = true;
      // 
      // label1
      // 
      this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // descriptionControl
      // 
      resources.ApplyResources(this.descriptionControl, "descriptionControl");
      this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
      this.descriptionControl.Name = "descriptionControl";
      // 
      // titleTextBox
      // 
      resources.ApplyResources(this.titleTextBox, "titleTextBox");
      this.titleTextBox.Bold = false;
      this.titleTextBox.Name = "titleTextBox";
      this.titleTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleTextBox.Properties.Appearance.Font")));
      this.titleTextBox.Properties.Appearance.Options.UseFont = true;
      this.titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
      this.titleTextBox.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
      // 
      // parentTextBox
      // 
      resources.ApplyResources(this.parentTextBox, "parentTextBox");
      this.parentTextBox.Bold = false;
      this.parentTextBox.Name = "parentTextBox";
      this.parentTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("parentTextBox.Properties.Appearance.Font")));
      this.parentTextBox.Properties.Appearance.Options.UseFont = true;
      this.parentTextBox.Properties.NullValuePrompt = resources.GetString("parentTextBox.Properties.NullValuePrompt");
      this.parentTextBox.Properties.ReadOnly = true;
      this.parentTextBox.TabStop = false;
      // 
      // label2
      // 
      this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // presetControl
      // 
      resources.ApplyResources(this.presetControl, "presetControl");
      this.presetControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("presetControl.Appearance.Font")));
      this.presetControl.Appearance.Options.UseFont = true;
      this.presetControl.Name = "presetControl";
      this.presetControl.SelectedIndexChanged += new System.EventHandler(this.presetControl_SelectedIndexChanged);
      // 
      // entailDefaultPresetCheckBox
      // 
      resources.ApplyResources(this.entailDefaultPresetCheckBox, "entailDefaultPresetCheckBox");
      this.entailDefaultPresetCheckBox.Name = "entailDefaultPresetCheckBox";
      this.entailDefaultPresetCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("entailDefaultPresetCheckBox.Properties.Appearance.Font")));
      this.entailDefaultPresetCheckBox.Properties.Appearance.Options.UseFont = true;
      this.entailDefaultPresetCheckBox.Properties.AutoWidth = true;
      this.entailDefaultPresetCheckBox.Properties.Caption = resources.GetString("entailDefaultPresetCheckBox.Properties.Caption");
      // 
      // label4
      // 
      this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // permissionsEditControl
      // 
      this.permissionsEditControl.AllowEdit = false;
      this.permissionsEditControl.AllowNew = false;
      resources.ApplyResources(this.permissionsEditControl, "permissionsEditControl");
      this.permissionsEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("permissionsEditControl.Appearance.Font")));
      this.permissionsEditControl.Appearance.Options.UseFont = true;
      this.permissionsEditControl.Name = "permissionsEditControl";
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.xtraTabControl1);
      this.panelControl1.Controls.Add(this.buttonCancel);
      this.panelControl1.Controls.Add(this.buttonOK);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // xtraTabControl1
      // 
      resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
      this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
      this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
      this.xtraTabControl1.Name = "xtraTabControl1";
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
      this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.permissionsTabPage,
            this.attributesTabPage,
            this.bugTrackerTabPage,
            this.informationTabPage});
      // 
      // xtraTabPage1
      // 
      this.xtraTabPage1.Controls.Add(this.attributeStylesPanel);
      this.xtraTabPage1.Controls.Add(this.quickStylesPanel);
      this.xtraTabPage1.Controls.Add(this.variantPresetGroupBox);
      this.xtraTabPage1.Controls.Add(this.parentTextBox);
      this.xtraTabPage1.Controls.Add(this.titleTextBox);
      this.xtraTabPage1.Controls.Add(this.label1);
      this.xtraTabPage1.Controls.Add(this.label2);
      this.xtraTabPage1.Name = "xtraTabPage1";
      resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
      // 
      // attributeStylesPanel
      // 
      resources.ApplyResources(this.attributeStylesPanel, "attributeStylesPanel");
      this.attributeStylesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.attributeStylesPanel.Controls.Add(this.myLabelControl1);
      this.attributeStylesPanel.Controls.Add(this.attributeStyleTestCaseControl);
      this.attributeStylesPanel.Name = "attributeStylesPanel";
      // 
      // myLabelControl1
      // 
      this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
      resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
      this.myLabelControl1.Name = "myLabelControl1";
      // 
      // attributeStyleTestCaseControl
      // 
      resources.ApplyResources(this.attributeStyleTestCaseControl, "attributeStyleTestCaseControl");
      this.attributeStyleTestCaseControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeStyleTestCaseControl.Appearance.Font")));
      this.attributeStyleTestCaseControl.Appearance.Options.UseFont = true;
      this.attributeStyleTestCaseControl.Name = "attributeStyleTestCaseControl";
      // 
      // quickStylesPanel
      // 
      resources.ApplyResources(this.quickStylesPanel, "quickStylesPanel");
      this.quickStylesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.quickStylesPanel.Controls.Add(this.label5);
      this.quickStylesPanel.Controls.Add(this.defaultQuickStyleTestCaseControl);
      this.quickStylesPanel.Name = "quickStylesPanel";
      // 
      // label5
      // 
      this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // defaultQuickStyleTestCaseControl
      // 
      resources.ApplyResources(this.defaultQuickStyleTestCaseControl, "defaultQuickStyleTestCaseControl");
      this.defaultQuickStyleTestCaseControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultQuickStyleTestCaseControl.Appearance.Font")));
      this.defaultQuickStyleTestCaseControl.Appearance.Options.UseFont = true;
      this.defaultQuickStyleTestCaseControl.Name = "defaultQuickStyleTestCaseControl";
      // 
      // variantPresetGroupBox
      // 
      resources.ApplyResources(this.variantPresetGroupBox, "variantPresetGroupBox");
      this.variantPresetGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.variantPresetGroupBox.Controls.Add(this.buttonOptions);
      this.variantPresetGroupBox.Controls.Add(this.entailDefaultPresetCheckBox);
      this.variantPresetGroupBox.Controls.Add(this.presetControl);
      this.variantPresetGroupBox.Controls.Add(this.label4);
      this.variantPresetGroupBox.Name = "variantPresetGroupBox";
      // 
      // buttonOptions
      // 
      resources.ApplyResources(this.buttonOptions, "buttonOptions");
      this.buttonOptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOptions.Appearance.Font")));
      this.buttonOptions.Appearance.Options.UseFont = true;
      this.buttonOptions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
      this.buttonOptions.DropDownControl = this.selectPopupMenu;
      this.buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
      this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.buttonOptions.MenuManager = this.barManager;
      this.buttonOptions.Name = "buttonOptions";
      // 
      // selectPopupMenu
      // 
      this.selectPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonApplyPresetsNow),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonApplyPresetsNowRecursively)});
      this.selectPopupMenu.Manager = this.barManager;
      this.selectPopupMenu.Name = "selectPopupMenu";
      // 
      // buttonApplyPresetsNow
      // 
      resources.ApplyResources(this.buttonApplyPresetsNow, "buttonApplyPresetsNow");
      this.buttonApplyPresetsNow.Id = 2;
      this.buttonApplyPresetsNow.Name = "buttonApplyPresetsNow";
      this.buttonApplyPresetsNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonApplyPresetsNow_ItemClick);
      // 
      // buttonApplyPresetsNowRecursively
      // 
      resources.ApplyResources(this.buttonApplyPresetsNowRecursively, "buttonApplyPresetsNowRecursively");
      this.buttonApplyPresetsNowRecursively.Id = 3;
      this.buttonApplyPresetsNowRecursively.Name = "buttonApplyPresetsNowRecursively";
      this.buttonApplyPresetsNowRecursively.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonApplyPresetsNowRecursively_ItemClick);
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink,
            this.buttonApplyPresetsNow,
            this.buttonApplyPresetsNowRecursively});
      this.barManager.MaxItemId = 4;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // buttonMenuImport
      // 
      resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
      this.buttonMenuImport.Id = 0;
      this.buttonMenuImport.Name = "buttonMenuImport";
      // 
      // buttonMenuLink
      // 
      resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
      this.buttonMenuLink.Id = 1;
      this.buttonMenuLink.Name = "buttonMenuLink";
      // 
      // xtraTabPage2
      // 
      this.xtraTabPage2.Controls.Add(this.descriptionControl);
      this.xtraTabPage2.Name = "xtraTabPage2";
      resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
      // 
      // permissionsTabPage
      // 
      this.permissionsTabPage.Controls.Add(this.permissionsEditControl);
      this.permissionsTabPage.Name = "permissionsTabPage";
      resources.ApplyResources(this.permissionsTabPage, "permissionsTabPage");
      // 
      // attributesTabPage
      // 
      this.attributesTabPage.Controls.Add(this.attributesControl);
      this.attributesTabPage.Name = "attributesTabPage";
      resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
      // 
      // attributesControl
      // 
      this.attributesControl.AllowEdit = true;
      this.attributesControl.AllowNew = true;
      resources.ApplyResources(this.attributesControl, "attributesControl");
      this.attributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributesControl.Appearance.Font")));
      this.attributesControl.Appearance.Options.UseFont = true;
      this.attributesControl.Name = "attributesControl";
      // 
      // bugTrackerTabPage
      // 
      this.bugTrackerTabPage.Controls.Add(this.buttonConfigureBugTracker);
      this.bugTrackerTabPage.Controls.Add(this.buttonConfigureTeamFoundationServer);
      this.bugTrackerTabPage.Name = "bugTrackerTabPage";
      resources.ApplyResources(this.bugTrackerTabPage, "bugTrackerTabPage");
      // 
      // buttonConfigureBugTracker
      // 
      this.buttonConfigureBugTracker.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureBugTracker.Appearance.Font")));
      this.buttonConfigureBugTracker.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.buttonConfigureBugTracker, "buttonConfigureBugTracker");
      this.buttonConfigureBugTracker.Name = "buttonConfigureBugTracker";
      this.buttonConfigureBugTracker.WantDrawFocusRectangle = true;
      this.buttonConfigureBugTracker.Click += new System.EventHandler(this.buttonConfigureBugTracker_Click);
      // 
      // buttonConfigureTeamFoundationServer
      // 
      this.buttonConfigureTeamFoundationServer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureTeamFoundationServer.Appearance.Font")));
      this.buttonConfigureTeamFoundationServer.Appearance.Options.UseFont = true;
      this.buttonConfigureTeamFoundationServer.Image = ((System.Drawing.Image)(resources.GetObject("buttonConfigureTeamFoundationServer.Image")));
      resources.ApplyResources(this.buttonConfigureTeamFoundationServer, "buttonConfigureTeamFoundationServer");
      this.buttonConfigureTeamFoundationServer.Name = "buttonConfigureTeamFoundationServer";
      this.buttonConfigureTeamFoundationServer.WantDrawFocusRectangle = true;
      this.buttonConfigureTeamFoundationServer.Click += new System.EventHandler(this.buttonConfigureTeamFoundationServer_Click);
      // 
      // informationTabPage
      // 
      this.informationTabPage.Controls.Add(this.propertyGrid);
      this.informationTabPage.Name = "informationTabPage";
      resources.ApplyResources(this.informationTabPage, "informationTabPage");
      // 
      // propertyGrid
      // 
      resources.ApplyResources(this.propertyGrid, "propertyGrid");
      this.propertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid.Appearance.Font")));
      this.propertyGrid.Appearance.Options.UseFont = true;
      this.propertyGrid.Name = "propertyGrid";
      this.propertyGrid.ShowCategories = true;
      // 
      // TestUnitEditForm
      // 
      this.AcceptButton = this.buttonOK;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TestUnitEditForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testSuitEditForm_FormClosing);
      this.Load += new System.EventHandler(this.testSuitEditForm_Load);
      this.Shown += new System.EventHandler(this.TestSuitEditForm_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.parentTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.entailDefaultPresetCheckBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
      this.xtraTabControl1.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      this.xtraTabPage1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.attributeStylesPanel)).EndInit();
      this.attributeStylesPanel.ResumeLayout(false);
      this.attributeStylesPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.quickStylesPanel)).EndInit();
      this.quickStylesPanel.ResumeLayout(false);
      this.quickStylesPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.variantPresetGroupBox)).EndInit();
      this.variantPresetGroupBox.ResumeLayout(false);
      this.variantPresetGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.selectPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.xtraTabPage2.ResumeLayout(false);
      this.permissionsTabPage.ResumeLayout(false);
      this.attributesTabPage.ResumeLayout(false);
      this.bugTrackerTabPage.ResumeLayout(false);
      this.informationTabPage.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
