namespace SybeNix.Main.TestUnitsAndCases.TestUnits
{
  partial class TestUnitSelectionForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestUnitSelectionForm));
      this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.selectedTestUnitsAndCasesControl = new SybeNix.Main.TestUnitsAndCases.TestUnits.TestUnitSelectTreeControl();
      this.useTreeSelectionRadioButton = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
      this.useListSelectionRadioButton = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
      this.selectedTestCasesListFilterControl = new SybeNix.Main.TestUnitsAndCases.TestUnits.TestUnitSelectListChooserControl();
      this.selectedVariantsControl = new SybeNix.Main.TestUnitsAndCases.TestCaseVariants.TestCaseVariantsSequenceControlNew();
      this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      this.tabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
      this.testUnitsAndCasesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.testCasesListTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.variantsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
      this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
      ((System.ComponentModel.ISupportInitialize)(this.useTreeSelectionRadioButton.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.useListSelectionRadioButton.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.tabControl.SuspendLayout();
      this.testUnitsAndCasesTabPage.SuspendLayout();
      this.testCasesListTabPage.SuspendLayout();
      this.variantsTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      this.SuspendLayout();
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
      // selectedTestUnitsAndCasesControl
      // 
      resources.ApplyResources(this.selectedTestUnitsAndCasesControl, "selectedTestUnitsAndCasesControl");
      this.selectedTestUnitsAndCasesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectedTestUnitsAndCasesControl.Appearance.Font")));
      this.selectedTestUnitsAndCasesControl.Appearance.Options.UseFont = true;
      this.selectedTestUnitsAndCasesControl.AutoInitialize = true;
      this.selectedTestUnitsAndCasesControl.DisplayTestCases = false;
      this.selectedTestUnitsAndCasesControl.DisplayTestCaseVariants = false;
      this.selectedTestUnitsAndCasesControl.Name = "selectedTestUnitsAndCasesControl";
      this.selectedTestUnitsAndCasesControl.SelectionChanged += new System.EventHandler(this.selectedTestUnitsAndCasesControl_SelectionChanged);
      // 
      // useTreeSelectionRadioButton
      // 
      resources.ApplyResources(this.useTreeSelectionRadioButton, "useTreeSelectionRadioButton");
      this.useTreeSelectionRadioButton.Name = "useTreeSelectionRadioButton";
      this.useTreeSelectionRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useTreeSelectionRadioButton.Properties.Appearance.Font")));
      this.useTreeSelectionRadioButton.Properties.Appearance.Options.UseFont = true;
      this.useTreeSelectionRadioButton.Properties.Caption = resources.GetString("useTreeSelectionRadioButton.Properties.Caption");
      this.useTreeSelectionRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined1) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined2)));
      this.useTreeSelectionRadioButton.Properties.RadioGroupIndex = 1;
      this.useTreeSelectionRadioButton.CheckedChanged += new System.EventHandler(this.useTreeSelectionRadioButton_CheckedChanged);
      // 
      // useListSelectionRadioButton
      // 
      resources.ApplyResources(this.useListSelectionRadioButton, "useListSelectionRadioButton");
      this.useListSelectionRadioButton.Name = "useListSelectionRadioButton";
      this.useListSelectionRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useListSelectionRadioButton.Properties.Appearance.Font")));
      this.useListSelectionRadioButton.Properties.Appearance.Options.UseFont = true;
      this.useListSelectionRadioButton.Properties.Caption = resources.GetString("useListSelectionRadioButton.Properties.Caption");
      this.useListSelectionRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined1) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined2)));
      this.useListSelectionRadioButton.CheckedChanged += new System.EventHandler(this.useListSelectionRadioButton_CheckedChanged);
      // 
      // selectedTestCasesListFilterControl
      // 
      resources.ApplyResources(this.selectedTestCasesListFilterControl, "selectedTestCasesListFilterControl");
      this.selectedTestCasesListFilterControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectedTestCasesListFilterControl.Appearance.Font")));
      this.selectedTestCasesListFilterControl.Appearance.Options.UseFont = true;
      this.selectedTestCasesListFilterControl.AutoInitialize = true;
      this.selectedTestCasesListFilterControl.Name = "selectedTestCasesListFilterControl";
      this.selectedTestCasesListFilterControl.SelectionChanged += new System.EventHandler(this.selectedTestCasesListFilterControl_SelectionChanged);
      // 
      // selectedVariantsControl
      // 
      resources.ApplyResources(this.selectedVariantsControl, "selectedVariantsControl");
      this.selectedVariantsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectedVariantsControl.Appearance.Font")));
      this.selectedVariantsControl.Appearance.Options.UseFont = true;
      this.selectedVariantsControl.Name = "selectedVariantsControl";
      this.selectedVariantsControl.CheckChanged += new System.EventHandler(this.selectedVariantsControl_CheckChanged);
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.tabControl);
      this.panelControl1.Controls.Add(this.buttonCancel);
      this.panelControl1.Controls.Add(this.buttonOK);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // tabControl
      // 
      resources.ApplyResources(this.tabControl, "tabControl");
      this.tabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.AppearancePage.Header.Font")));
      this.tabControl.AppearancePage.Header.Options.UseFont = true;
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedTabPage = this.testUnitsAndCasesTabPage;
      this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.testUnitsAndCasesTabPage,
            this.testCasesListTabPage,
            this.variantsTabPage});
      // 
      // testUnitsAndCasesTabPage
      // 
      this.testUnitsAndCasesTabPage.Controls.Add(this.selectedTestUnitsAndCasesControl);
      this.testUnitsAndCasesTabPage.Controls.Add(this.useTreeSelectionRadioButton);
      this.testUnitsAndCasesTabPage.Name = "testUnitsAndCasesTabPage";
      resources.ApplyResources(this.testUnitsAndCasesTabPage, "testUnitsAndCasesTabPage");
      // 
      // testCasesListTabPage
      // 
      this.testCasesListTabPage.Controls.Add(this.selectedTestCasesListFilterControl);
      this.testCasesListTabPage.Controls.Add(this.useListSelectionRadioButton);
      this.testCasesListTabPage.Name = "testCasesListTabPage";
      resources.ApplyResources(this.testCasesListTabPage, "testCasesListTabPage");
      // 
      // variantsTabPage
      // 
      this.variantsTabPage.Controls.Add(this.selectedVariantsControl);
      this.variantsTabPage.Name = "variantsTabPage";
      resources.ApplyResources(this.variantsTabPage, "variantsTabPage");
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
            this.buttonMenuLink});
      this.barManager.MaxItemId = 2;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      this.barDockControlTop.Manager = this.barManager;
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      this.barDockControlBottom.Manager = this.barManager;
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      this.barDockControlLeft.Manager = this.barManager;
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      this.barDockControlRight.Manager = this.barManager;
      // 
      // buttonMenuImport
      // 
      this.buttonMenuImport.Id = 0;
      this.buttonMenuImport.Name = "buttonMenuImport";
      resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
      // 
      // buttonMenuLink
      // 
      this.buttonMenuLink.Id = 1;
      this.buttonMenuLink.Name = "buttonMenuLink";
      resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
      // 
      // TestUnitSelectionForm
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
      this.MinimizeBox = false;
      this.Name = "TestUnitSelectionForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testSuitSelectionForm_FormClosing);
      this.Load += new System.EventHandler(this.testSuitSelectionForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.useTreeSelectionRadioButton.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.useListSelectionRadioButton.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.testUnitsAndCasesTabPage.ResumeLayout(false);
      this.testCasesListTabPage.ResumeLayout(false);
      this.variantsTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
    private TestUnitSelectTreeControl selectedTestUnitsAndCasesControl;
    private TestCaseVariants.TestCaseVariantsSequenceControlNew selectedVariantsControl;
    private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit useTreeSelectionRadioButton;
    private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit useListSelectionRadioButton;
    private TestUnitSelectListChooserControl selectedTestCasesListFilterControl;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl tabControl;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testUnitsAndCasesTabPage;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testCasesListTabPage;
    private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage variantsTabPage;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
    private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
  }
}
