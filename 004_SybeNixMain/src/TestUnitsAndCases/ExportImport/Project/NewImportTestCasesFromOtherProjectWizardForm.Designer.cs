namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Project
{
    partial class NewImportTestCasesFromOtherProjectWizardForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewImportTestCasesFromOtherProjectWizardForm));
            this.importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            this.projectSelectionWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.projectFolderPathTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.processingWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            this.underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.destinationWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.testSuitsNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.testSuitsNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.testCasesNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.myLabelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.testCasesNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.myLabelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.parentTestSuitTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.testSuitSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.itemSelectedCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.testUnitSelectControl = new SybeNix.Main.TestUnitsAndCases.TestUnits.TestUnitSelectTreeControl();
            this.labelControl13 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.projectSelectionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderPathTextBox.Properties)).BeginInit();
            this.successWizardPage.SuspendLayout();
            this.processingWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).BeginInit();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.destinationWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testSuitsNameSuffixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testSuitsNamePrefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentTestSuitTextBox.Properties)).BeginInit();
            this.testSuitSelectionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // importBackgroundWorker
            // 
            this.importBackgroundWorker.WorkerReportsProgress = true;
            this.importBackgroundWorker.WorkerSupportsCancellation = true;
            this.importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importBackgroundWorker_DoWork);
            this.importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importBackgroundWorker_ProgressChanged);
            this.importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importBackgroundWorker_RunWorkerCompleted);
            // 
            // wizardControl
            // 
            this.wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
            this.wizardControl.AllowTransitionAnimation = false;
            this.wizardControl.Controls.Add(this.projectSelectionWizardPage);
            this.wizardControl.Controls.Add(this.successWizardPage);
            this.wizardControl.Controls.Add(this.processingWizardPage);
            this.wizardControl.Controls.Add(this.errorOccurredWizardPage);
            this.wizardControl.Controls.Add(this.destinationWizardPage);
            this.wizardControl.Controls.Add(this.testSuitSelectionWizardPage);
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.projectSelectionWizardPage,
            this.testSuitSelectionWizardPage,
            this.destinationWizardPage,
            this.processingWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
            // 
            // projectSelectionWizardPage
            // 
            this.projectSelectionWizardPage.Controls.Add(this.buttonBrowseForFile);
            this.projectSelectionWizardPage.Controls.Add(this.projectFolderPathTextBox);
            this.projectSelectionWizardPage.Controls.Add(this.labelControl14);
            this.projectSelectionWizardPage.Name = "projectSelectionWizardPage";
            resources.ApplyResources(this.projectSelectionWizardPage, "projectSelectionWizardPage");
            // 
            // buttonBrowseForFile
            // 
            resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
            this.buttonBrowseForFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseForFile.Appearance.Font")));
            this.buttonBrowseForFile.Appearance.Options.UseFont = true;
            this.buttonBrowseForFile.Name = "buttonBrowseForFile";
            this.buttonBrowseForFile.WantDrawFocusRectangle = true;
            this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
            // 
            // projectFolderPathTextBox
            // 
            resources.ApplyResources(this.projectFolderPathTextBox, "projectFolderPathTextBox");
            this.projectFolderPathTextBox.Name = "projectFolderPathTextBox";
            this.projectFolderPathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("projectFolderPathTextBox.Properties.Appearance.Font")));
            this.projectFolderPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.projectFolderPathTextBox.Properties.NullValuePrompt = resources.GetString("projectFolderPathTextBox.Properties.NullValuePrompt");
            this.projectFolderPathTextBox.Properties.ReadOnly = true;
            this.projectFolderPathTextBox.UseOptimizedRendering = true;
            this.projectFolderPathTextBox.TextChanged += new System.EventHandler(this.projectFolderPathTextBox_TextChanged);
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            this.labelControl14.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl14.Name = "labelControl14";
            // 
            // successWizardPage
            // 
            this.successWizardPage.Controls.Add(this.pictureBox2);
            this.successWizardPage.Controls.Add(this.labelSuccessCount);
            this.successWizardPage.Name = "successWizardPage";
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            // 
            // labelSuccessCount
            // 
            resources.ApplyResources(this.labelSuccessCount, "labelSuccessCount");
            this.labelSuccessCount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSuccessCount.Appearance.Font")));
            this.labelSuccessCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelSuccessCount.Name = "labelSuccessCount";
            // 
            // processingWizardPage
            // 
            this.processingWizardPage.Controls.Add(this.progressBarMarquee);
            this.processingWizardPage.Controls.Add(this.statusLabel);
            this.processingWizardPage.Name = "processingWizardPage";
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
            // 
            // progressBarMarquee
            // 
            resources.ApplyResources(this.progressBarMarquee, "progressBarMarquee");
            this.progressBarMarquee.Name = "progressBarMarquee";
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("statusLabel.Appearance.Font")));
            this.statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.statusLabel.Name = "statusLabel";
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Controls.Add(this.optionsButton);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlLeft);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlRight);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlBottom);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControlTop);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl3);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl4);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl2);
            this.errorOccurredWizardPage.Controls.Add(this.barDockControl1);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            // 
            // optionsButton
            // 
            resources.ApplyResources(this.optionsButton, "optionsButton");
            this.optionsButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("optionsButton.Appearance.Font")));
            this.optionsButton.Appearance.Options.UseFont = true;
            this.optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.optionsButton.DropDownControl = this.optionsPopupMenu;
            this.optionsButton.Image = ((System.Drawing.Image)(resources.GetObject("optionsButton.Image")));
            this.optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.detailedErrorsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.underylingExceptionButton)});
            this.optionsPopupMenu.Manager = this.barManager;
            this.optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // detailedErrorsButton
            // 
            resources.ApplyResources(this.detailedErrorsButton, "detailedErrorsButton");
            this.detailedErrorsButton.Id = 0;
            this.detailedErrorsButton.ImageIndex = 1;
            this.detailedErrorsButton.Name = "detailedErrorsButton";
            this.detailedErrorsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.detailedErrorsButton_ItemClick);
            // 
            // underylingExceptionButton
            // 
            resources.ApplyResources(this.underylingExceptionButton, "underylingExceptionButton");
            this.underylingExceptionButton.Id = 1;
            this.underylingExceptionButton.ImageIndex = 0;
            this.underylingExceptionButton.Name = "underylingExceptionButton";
            this.underylingExceptionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.underylingExceptionButton_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this.errorOccurredWizardPage;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.detailedErrorsButton,
            this.underylingExceptionButton});
            this.barManager.MaxItemId = 5;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            this.errorTextMemoEdit.UseOptimizedRendering = true;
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
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // destinationWizardPage
            // 
            this.destinationWizardPage.Controls.Add(this.testSuitsNameSuffixTextBox);
            this.destinationWizardPage.Controls.Add(this.testSuitsNamePrefixTextBox);
            this.destinationWizardPage.Controls.Add(this.testCasesNameSuffixTextBox);
            this.destinationWizardPage.Controls.Add(this.myLabelControl6);
            this.destinationWizardPage.Controls.Add(this.testCasesNamePrefixTextBox);
            this.destinationWizardPage.Controls.Add(this.myLabelControl5);
            this.destinationWizardPage.Controls.Add(this.parentTestSuitTextBox);
            this.destinationWizardPage.Controls.Add(this.myLabelControl1);
            this.destinationWizardPage.Controls.Add(this.myLabelControl2);
            this.destinationWizardPage.Controls.Add(this.myLabelControl3);
            this.destinationWizardPage.Controls.Add(this.myLabelControl4);
            this.destinationWizardPage.Name = "destinationWizardPage";
            resources.ApplyResources(this.destinationWizardPage, "destinationWizardPage");
            // 
            // testSuitsNameSuffixTextBox
            // 
            this.testSuitsNameSuffixTextBox.Bold = false;
            resources.ApplyResources(this.testSuitsNameSuffixTextBox, "testSuitsNameSuffixTextBox");
            this.testSuitsNameSuffixTextBox.Name = "testSuitsNameSuffixTextBox";
            this.testSuitsNameSuffixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testSuitsNameSuffixTextBox.Properties.Appearance.Font")));
            this.testSuitsNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testSuitsNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString("testSuitsNameSuffixTextBox.Properties.NullValuePrompt");
            // 
            // testSuitsNamePrefixTextBox
            // 
            this.testSuitsNamePrefixTextBox.Bold = false;
            resources.ApplyResources(this.testSuitsNamePrefixTextBox, "testSuitsNamePrefixTextBox");
            this.testSuitsNamePrefixTextBox.Name = "testSuitsNamePrefixTextBox";
            this.testSuitsNamePrefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testSuitsNamePrefixTextBox.Properties.Appearance.Font")));
            this.testSuitsNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testSuitsNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString("testSuitsNamePrefixTextBox.Properties.NullValuePrompt");
            // 
            // testCasesNameSuffixTextBox
            // 
            this.testCasesNameSuffixTextBox.Bold = false;
            resources.ApplyResources(this.testCasesNameSuffixTextBox, "testCasesNameSuffixTextBox");
            this.testCasesNameSuffixTextBox.Name = "testCasesNameSuffixTextBox";
            this.testCasesNameSuffixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.Font")));
            this.testCasesNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testCasesNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNameSuffixTextBox.Properties.NullValuePrompt");
            // 
            // myLabelControl6
            // 
            this.myLabelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl6.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl6, "myLabelControl6");
            this.myLabelControl6.Name = "myLabelControl6";
            // 
            // testCasesNamePrefixTextBox
            // 
            this.testCasesNamePrefixTextBox.Bold = false;
            resources.ApplyResources(this.testCasesNamePrefixTextBox, "testCasesNamePrefixTextBox");
            this.testCasesNamePrefixTextBox.Name = "testCasesNamePrefixTextBox";
            this.testCasesNamePrefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.Font")));
            this.testCasesNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.testCasesNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNamePrefixTextBox.Properties.NullValuePrompt");
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl5.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl5, "myLabelControl5");
            this.myLabelControl5.Name = "myLabelControl5";
            // 
            // parentTestSuitTextBox
            // 
            resources.ApplyResources(this.parentTestSuitTextBox, "parentTestSuitTextBox");
            this.parentTestSuitTextBox.Bold = false;
            this.parentTestSuitTextBox.Name = "parentTestSuitTextBox";
            this.parentTestSuitTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("parentTestSuitTextBox.Properties.Appearance.Font")));
            this.parentTestSuitTextBox.Properties.Appearance.Options.UseFont = true;
            this.parentTestSuitTextBox.Properties.NullValuePrompt = resources.GetString("parentTestSuitTextBox.Properties.NullValuePrompt");
            this.parentTestSuitTextBox.Properties.ReadOnly = true;
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl2, "myLabelControl2");
            this.myLabelControl2.Name = "myLabelControl2";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl3.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl3, "myLabelControl3");
            this.myLabelControl3.Name = "myLabelControl3";
            // 
            // myLabelControl4
            // 
            resources.ApplyResources(this.myLabelControl4, "myLabelControl4");
            this.myLabelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl4.Appearance.Font")));
            this.myLabelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.myLabelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.myLabelControl4.Name = "myLabelControl4";
            // 
            // testSuitSelectionWizardPage
            // 
            this.testSuitSelectionWizardPage.Controls.Add(this.itemSelectedCountLabel);
            this.testSuitSelectionWizardPage.Controls.Add(this.testUnitSelectControl);
            this.testSuitSelectionWizardPage.Controls.Add(this.labelControl13);
            this.testSuitSelectionWizardPage.Name = "testSuitSelectionWizardPage";
            resources.ApplyResources(this.testSuitSelectionWizardPage, "testSuitSelectionWizardPage");
            // 
            // itemSelectedCountLabel
            // 
            resources.ApplyResources(this.itemSelectedCountLabel, "itemSelectedCountLabel");
            this.itemSelectedCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("itemSelectedCountLabel.Appearance.Font")));
            this.itemSelectedCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.itemSelectedCountLabel.Name = "itemSelectedCountLabel";
            // 
            // testUnitSelectControl
            // 
            resources.ApplyResources(this.testUnitSelectControl, "testUnitSelectControl");
            this.testUnitSelectControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testUnitSelectControl.Appearance.Font")));
            this.testUnitSelectControl.Appearance.Options.UseFont = true;
            this.testUnitSelectControl.Name = "testUnitSelectControl";
            this.testUnitSelectControl.SelectionChanged += new System.EventHandler(this.testUnitSelectControl_SelectionChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl13.Appearance.Font")));
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.wizardControl);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // NewImportTestCasesFromOtherProjectWizardForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewImportTestCasesFromOtherProjectWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportTestCasesFromOtherProjectWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportTestCasesFromOtherProjectWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.projectSelectionWizardPage.ResumeLayout(false);
            this.projectSelectionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderPathTextBox.Properties)).EndInit();
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            this.processingWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).EndInit();
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.destinationWizardPage.ResumeLayout(false);
            this.destinationWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testSuitsNameSuffixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testSuitsNamePrefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentTestSuitTextBox.Properties)).EndInit();
            this.testSuitSelectionWizardPage.ResumeLayout(false);
            this.testSuitSelectionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.BackgroundWorker importBackgroundWorker;
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage projectSelectionWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit projectFolderPathTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;
        private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
        private DevExpress.XtraWizard.WizardPage processingWizardPage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
        private DevExpress.XtraWizard.WizardPage errorOccurredWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraWizard.WizardPage destinationWizardPage;
        private DevExpress.XtraWizard.WizardPage testSuitSelectionWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl13;
        private SybeNix.Main.TestUnitsAndCases.TestUnits.TestUnitSelectTreeControl testUnitSelectControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl itemSelectedCountLabel;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNameSuffixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNamePrefixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit parentTestSuitTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testSuitsNameSuffixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testSuitsNamePrefixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
