namespace SybeNix.Main.TestPlansAndRuns.TestPlans
{
    partial class CopyNewTestContainerOrTestPlanWizardForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.ComponentModel.BackgroundWorker progressBackgroundWorker;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private DevExpress.XtraWizard.WizardPage destinationWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
        private SybeNix.Main.TestPlansAndRuns.TestContainers.TestContainerSelectControl testContainerSelectControl;
        private DevExpress.XtraWizard.WizardPage progressWizardPage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl progressLabel;
        private DevExpress.XtraWizard.WizardPage optionsWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit copyPlannedTestUnitsAndCasesCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit copyPermissionsCheckBox;
        private DevExpress.XtraWizard.WizardPage errorOccurredWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl6;
        private DevExpress.XtraWizard.WizardPage destinationNameWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit newElementNameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit copyOnlyFailedTestCasesCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit copyAllTestCasesCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit copyNoTestCasesCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit refreshTestCasesFromLibraryCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit copyTestRunsCheckEdit;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SybeNix.Main.TestPlansAndRuns.TestPlans.CopyNewTestContainerOrTestPlanWizardForm));
            this.progressBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            this.underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
            this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            this.destinationWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.testContainerSelectControl = new SybeNix.Main.TestPlansAndRuns.TestContainers.TestContainerSelectControl();
            this.successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.progressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.progressLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.optionsWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.copyNoTestCasesCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.copyOnlyFailedTestCasesCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.copyAllTestCasesCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.refreshTestCasesFromLibraryCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.copyTestRunsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.copyPlannedTestUnitsAndCasesCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.copyPermissionsCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.destinationNameWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.newElementNameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.destinationWizardPage.SuspendLayout();
            this.successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            this.optionsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyNoTestCasesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyOnlyFailedTestCasesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyAllTestCasesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshTestCasesFromLibraryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyTestRunsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyPlannedTestUnitsAndCasesCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyPermissionsCheckBox.Properties)).BeginInit();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.destinationNameWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newElementNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBackgroundWorker
            // 
            this.progressBackgroundWorker.WorkerReportsProgress = true;
            this.progressBackgroundWorker.WorkerSupportsCancellation = true;
            this.progressBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.progressBackgroundWorker_DoWork);
            this.progressBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.progressBackgroundWorker_ProgressChanged);
            this.progressBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.progressBackgroundWorker_RunWorkerCompleted);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.detailedErrorsButton,
            this.underylingExceptionButton});
            this.barManager.MaxItemId = 5;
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
            // detailedErrorsButton
            // 
            resources.ApplyResources(this.detailedErrorsButton, "detailedErrorsButton");
            this.detailedErrorsButton.Id = 0;
            this.detailedErrorsButton.Name = "detailedErrorsButton";
            this.detailedErrorsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.detailedErrorsButton_ItemClick);
            // 
            // underylingExceptionButton
            // 
            resources.ApplyResources(this.underylingExceptionButton, "underylingExceptionButton");
            this.underylingExceptionButton.Glyph = ((System.Drawing.Image)(resources.GetObject("underylingExceptionButton.Glyph")));
            this.underylingExceptionButton.Id = 1;
            this.underylingExceptionButton.ImageIndex = 0;
            this.underylingExceptionButton.Name = "underylingExceptionButton";
            this.underylingExceptionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.underylingExceptionButton_ItemClick);
            // 
            // optionsPopupMenu
            // 
            this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.detailedErrorsButton)});
            this.optionsPopupMenu.Manager = this.barManager;
            this.optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // wizardControl
            // 
            this.wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
            this.wizardControl.AllowTransitionAnimation = false;
            this.wizardControl.Controls.Add(this.destinationWizardPage);
            this.wizardControl.Controls.Add(this.successWizardPage);
            this.wizardControl.Controls.Add(this.progressWizardPage);
            this.wizardControl.Controls.Add(this.optionsWizardPage);
            this.wizardControl.Controls.Add(this.errorOccurredWizardPage);
            this.wizardControl.Controls.Add(this.destinationNameWizardPage);
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.destinationNameWizardPage,
            this.destinationWizardPage,
            this.optionsWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
            // 
            // destinationWizardPage
            // 
            this.destinationWizardPage.Controls.Add(this.testContainerSelectControl);
            this.destinationWizardPage.Name = "destinationWizardPage";
            resources.ApplyResources(this.destinationWizardPage, "destinationWizardPage");
            // 
            // testContainerSelectControl
            // 
            resources.ApplyResources(this.testContainerSelectControl, "testContainerSelectControl");
            this.testContainerSelectControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("testContainerSelectControl.Appearance.BackColor")));
            this.testContainerSelectControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testContainerSelectControl.Appearance.Font")));
            this.testContainerSelectControl.Appearance.Options.UseBackColor = true;
            this.testContainerSelectControl.Appearance.Options.UseFont = true;
            this.testContainerSelectControl.Name = "testContainerSelectControl";
            this.testContainerSelectControl.ShowProjectRootNode = false;
            this.testContainerSelectControl.CheckChanged += new System.EventHandler(this.testContainerSelectControl1_CheckChanged);
            // 
            // successWizardPage
            // 
            this.successWizardPage.Controls.Add(this.pictureBox1);
            this.successWizardPage.Controls.Add(this.labelControl6);
            this.successWizardPage.Name = "successWizardPage";
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.Name = "labelControl6";
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Controls.Add(this.progressBarControl);
            this.progressWizardPage.Controls.Add(this.progressLabel);
            this.progressWizardPage.Name = "progressWizardPage";
            resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
            // 
            // progressBarControl
            // 
            resources.ApplyResources(this.progressBarControl, "progressBarControl");
            this.progressBarControl.Name = "progressBarControl";
            // 
            // progressLabel
            // 
            this.progressLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressLabel.Appearance.Font")));
            this.progressLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.progressLabel, "progressLabel");
            this.progressLabel.Name = "progressLabel";
            // 
            // optionsWizardPage
            // 
            this.optionsWizardPage.Controls.Add(this.copyNoTestCasesCheckEdit);
            this.optionsWizardPage.Controls.Add(this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit);
            this.optionsWizardPage.Controls.Add(this.copyOnlyFailedTestCasesCheckEdit);
            this.optionsWizardPage.Controls.Add(this.copyAllTestCasesCheckEdit);
            this.optionsWizardPage.Controls.Add(this.refreshTestCasesFromLibraryCheckEdit);
            this.optionsWizardPage.Controls.Add(this.copyTestRunsCheckEdit);
            this.optionsWizardPage.Controls.Add(this.copyPlannedTestUnitsAndCasesCheckBox);
            this.optionsWizardPage.Controls.Add(this.copyPermissionsCheckBox);
            this.optionsWizardPage.Name = "optionsWizardPage";
            resources.ApplyResources(this.optionsWizardPage, "optionsWizardPage");
            // 
            // copyNoTestCasesCheckEdit
            // 
            resources.ApplyResources(this.copyNoTestCasesCheckEdit, "copyNoTestCasesCheckEdit");
            this.copyNoTestCasesCheckEdit.Name = "copyNoTestCasesCheckEdit";
            this.copyNoTestCasesCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("copyNoTestCasesCheckEdit.Properties.Appearance.Font")));
            this.copyNoTestCasesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.copyNoTestCasesCheckEdit.Properties.AutoWidth = true;
            this.copyNoTestCasesCheckEdit.Properties.Caption = resources.GetString("copyNoTestCasesCheckEdit.Properties.Caption");
            this.copyNoTestCasesCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UltraFlat;
            this.copyNoTestCasesCheckEdit.Properties.RadioGroupIndex = 1;
            this.copyNoTestCasesCheckEdit.TabStop = false;
            // 
            // copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit
            // 
            resources.ApplyResources(this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit, "copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit");
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Name = "copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit";
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.Appearance.Font")));
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.AutoWidth = true;
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.Caption = resources.GetString("copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.Caption");
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UltraFlat;
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties.RadioGroupIndex = 1;
            this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.TabStop = false;
            // 
            // copyOnlyFailedTestCasesCheckEdit
            // 
            resources.ApplyResources(this.copyOnlyFailedTestCasesCheckEdit, "copyOnlyFailedTestCasesCheckEdit");
            this.copyOnlyFailedTestCasesCheckEdit.Name = "copyOnlyFailedTestCasesCheckEdit";
            this.copyOnlyFailedTestCasesCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("copyOnlyFailedTestCasesCheckEdit.Properties.Appearance.Font")));
            this.copyOnlyFailedTestCasesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.copyOnlyFailedTestCasesCheckEdit.Properties.AutoWidth = true;
            this.copyOnlyFailedTestCasesCheckEdit.Properties.Caption = resources.GetString("copyOnlyFailedTestCasesCheckEdit.Properties.Caption");
            this.copyOnlyFailedTestCasesCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UltraFlat;
            this.copyOnlyFailedTestCasesCheckEdit.Properties.RadioGroupIndex = 1;
            this.copyOnlyFailedTestCasesCheckEdit.TabStop = false;
            // 
            // copyAllTestCasesCheckEdit
            // 
            resources.ApplyResources(this.copyAllTestCasesCheckEdit, "copyAllTestCasesCheckEdit");
            this.copyAllTestCasesCheckEdit.Name = "copyAllTestCasesCheckEdit";
            this.copyAllTestCasesCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("copyAllTestCasesCheckEdit.Properties.Appearance.Font")));
            this.copyAllTestCasesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.copyAllTestCasesCheckEdit.Properties.AutoWidth = true;
            this.copyAllTestCasesCheckEdit.Properties.Caption = resources.GetString("copyAllTestCasesCheckEdit.Properties.Caption");
            this.copyAllTestCasesCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UltraFlat;
            this.copyAllTestCasesCheckEdit.Properties.RadioGroupIndex = 1;
            // 
            // refreshTestCasesFromLibraryCheckEdit
            // 
            resources.ApplyResources(this.refreshTestCasesFromLibraryCheckEdit, "refreshTestCasesFromLibraryCheckEdit");
            this.refreshTestCasesFromLibraryCheckEdit.Name = "refreshTestCasesFromLibraryCheckEdit";
            this.refreshTestCasesFromLibraryCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("refreshTestCasesFromLibraryCheckEdit.Properties.Appearance.Font")));
            this.refreshTestCasesFromLibraryCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.refreshTestCasesFromLibraryCheckEdit.Properties.AutoWidth = true;
            this.refreshTestCasesFromLibraryCheckEdit.Properties.Caption = resources.GetString("refreshTestCasesFromLibraryCheckEdit.Properties.Caption");
            this.refreshTestCasesFromLibraryCheckEdit.CheckedChanged += new System.EventHandler(this.copyPlannedTestUnitsAndCasesCheckBox_CheckedChanged);
            // 
            // copyTestRunsCheckEdit
            // 
            resources.ApplyResources(this.copyTestRunsCheckEdit, "copyTestRunsCheckEdit");
            this.copyTestRunsCheckEdit.Name = "copyTestRunsCheckEdit";
            this.copyTestRunsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("copyTestRunsCheckEdit.Properties.Appearance.Font")));
            this.copyTestRunsCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.copyTestRunsCheckEdit.Properties.AutoWidth = true;
            this.copyTestRunsCheckEdit.Properties.Caption = resources.GetString("copyTestRunsCheckEdit.Properties.Caption");
            this.copyTestRunsCheckEdit.CheckedChanged += new System.EventHandler(this.copyPlannedTestUnitsAndCasesCheckBox_CheckedChanged);
            // 
            // copyPlannedTestUnitsAndCasesCheckBox
            // 
            resources.ApplyResources(this.copyPlannedTestUnitsAndCasesCheckBox, "copyPlannedTestUnitsAndCasesCheckBox");
            this.copyPlannedTestUnitsAndCasesCheckBox.Name = "copyPlannedTestUnitsAndCasesCheckBox";
            this.copyPlannedTestUnitsAndCasesCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("copyPlannedTestUnitsAndCasesCheckBox.Properties.Appearance.Font")));
            this.copyPlannedTestUnitsAndCasesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.copyPlannedTestUnitsAndCasesCheckBox.Properties.AutoWidth = true;
            this.copyPlannedTestUnitsAndCasesCheckBox.Properties.Caption = resources.GetString("copyPlannedTestUnitsAndCasesCheckBox.Properties.Caption");
            this.copyPlannedTestUnitsAndCasesCheckBox.CheckedChanged += new System.EventHandler(this.copyPlannedTestUnitsAndCasesCheckBox_CheckedChanged);
            // 
            // copyPermissionsCheckBox
            // 
            resources.ApplyResources(this.copyPermissionsCheckBox, "copyPermissionsCheckBox");
            this.copyPermissionsCheckBox.MenuManager = this.barManager;
            this.copyPermissionsCheckBox.Name = "copyPermissionsCheckBox";
            this.copyPermissionsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("copyPermissionsCheckBox.Properties.Appearance.Font")));
            this.copyPermissionsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.copyPermissionsCheckBox.Properties.AutoWidth = true;
            this.copyPermissionsCheckBox.Properties.Caption = resources.GetString("copyPermissionsCheckBox.Properties.Caption");
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Controls.Add(this.optionsButton);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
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
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            // 
            // destinationNameWizardPage
            // 
            this.destinationNameWizardPage.Controls.Add(this.newElementNameTextBox);
            this.destinationNameWizardPage.Name = "destinationNameWizardPage";
            resources.ApplyResources(this.destinationNameWizardPage, "destinationNameWizardPage");
            // 
            // newElementNameTextBox
            // 
            resources.ApplyResources(this.newElementNameTextBox, "newElementNameTextBox");
            this.newElementNameTextBox.Bold = false;
            this.newElementNameTextBox.Name = "newElementNameTextBox";
            this.newElementNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("newElementNameTextBox.Properties.Appearance.Font")));
            this.newElementNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.newElementNameTextBox.Properties.NullValuePrompt = resources.GetString("newElementNameTextBox.Properties.NullValuePrompt");
            this.newElementNameTextBox.EditValueChanged += new System.EventHandler(this.newElementNameTextBox_EditValueChanged);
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
            // CopyNewTestContainerOrTestPlanWizardForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyNewTestContainerOrTestPlanWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.archiveTestContainerOrTestPlanWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.archiveTestContainerOrTestPlanWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.destinationWizardPage.ResumeLayout(false);
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            this.progressWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            this.optionsWizardPage.ResumeLayout(false);
            this.optionsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyNoTestCasesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyOnlyFailedTestCasesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyAllTestCasesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshTestCasesFromLibraryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyTestRunsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyPlannedTestUnitsAndCasesCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyPermissionsCheckBox.Properties)).EndInit();
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.destinationNameWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.newElementNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
