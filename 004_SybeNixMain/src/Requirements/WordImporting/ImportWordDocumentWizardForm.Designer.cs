namespace SybeNix.Main.Requirements.WordImporting
{
	partial class ImportWordDocumentWizardForm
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWordDocumentWizardForm));
			this.wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
			this.sourceSelectWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.prepareDocumentCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.ignoreExistingChaptersRadioButton = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.skipExistingChaptersRadioButton = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.overwriteExistingItemsRadioButton = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
			this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
			this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.sourceFilePathTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
			this.labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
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
			this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
			this.errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.destinationWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.changeReviewStateCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.reviewStateComboBox = new SybeNix.Main.Helper.ExtendedControl.EnumComboBox();
			this.testCasesNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.testCasesNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.labelControl9 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.chapterSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.wordStructureTree = new WordStructureTreeControl();
			this.fillStructureWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.readingStructureProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.readingStructureProgressLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.readingStructureBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.sourceSelectWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.prepareDocumentCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ignoreExistingChaptersRadioButton.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.skipExistingChaptersRadioButton.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.overwriteExistingItemsRadioButton.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).BeginInit();
			this.successWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.processingWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).BeginInit();
			this.errorOccurredWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
			this.destinationWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeReviewStateCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).BeginInit();
			this.chapterSelectionWizardPage.SuspendLayout();
			this.fillStructureWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.readingStructureProgressBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
			this.wizardControl.AllowTransitionAnimation = false;
			this.wizardControl.Controls.Add(this.sourceSelectWizardPage);
			this.wizardControl.Controls.Add(this.successWizardPage);
			this.wizardControl.Controls.Add(this.processingWizardPage);
			this.wizardControl.Controls.Add(this.errorOccurredWizardPage);
			this.wizardControl.Controls.Add(this.destinationWizardPage);
			this.wizardControl.Controls.Add(this.chapterSelectionWizardPage);
			this.wizardControl.Controls.Add(this.fillStructureWizardPage);
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
			this.sourceSelectWizardPage,
			this.fillStructureWizardPage,
			this.chapterSelectionWizardPage,
			this.destinationWizardPage,
			this.processingWizardPage,
			this.errorOccurredWizardPage,
			this.successWizardPage});
			this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
			this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
			this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
			this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
			this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
			// 
			// sourceSelectWizardPage
			// 
			this.sourceSelectWizardPage.Controls.Add(this.prepareDocumentCheckBox);
			this.sourceSelectWizardPage.Controls.Add(this.ignoreExistingChaptersRadioButton);
			this.sourceSelectWizardPage.Controls.Add(this.skipExistingChaptersRadioButton);
			this.sourceSelectWizardPage.Controls.Add(this.overwriteExistingItemsRadioButton);
			this.sourceSelectWizardPage.Controls.Add(this.pictureEdit4);
			this.sourceSelectWizardPage.Controls.Add(this.pictureEdit3);
			this.sourceSelectWizardPage.Controls.Add(this.pictureEdit2);
			this.sourceSelectWizardPage.Controls.Add(this.pictureEdit1);
			this.sourceSelectWizardPage.Controls.Add(this.buttonBrowseForFile);
			this.sourceSelectWizardPage.Controls.Add(this.sourceFilePathTextBox);
			this.sourceSelectWizardPage.Controls.Add(this.labelControl14);
			this.sourceSelectWizardPage.Name = "sourceSelectWizardPage";
			resources.ApplyResources(this.sourceSelectWizardPage, "sourceSelectWizardPage");
			// 
			// prepareDocumentCheckBox
			// 
			resources.ApplyResources(this.prepareDocumentCheckBox, "prepareDocumentCheckBox");
			this.prepareDocumentCheckBox.Name = "prepareDocumentCheckBox";
			this.prepareDocumentCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("prepareDocumentCheckBox.Properties.Appearance.Font")));
			this.prepareDocumentCheckBox.Properties.Appearance.Options.UseFont = true;
			this.prepareDocumentCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("prepareDocumentCheckBox.Properties.AutoHeight")));
			this.prepareDocumentCheckBox.Properties.AutoWidth = true;
			this.prepareDocumentCheckBox.Properties.Caption = resources.GetString("prepareDocumentCheckBox.Properties.Caption");
			this.prepareDocumentCheckBox.CheckedChanged += new System.EventHandler(this.prepareDocumentCheckBox_CheckedChanged);
			// 
			// ignoreExistingChaptersRadioButton
			// 
			resources.ApplyResources(this.ignoreExistingChaptersRadioButton, "ignoreExistingChaptersRadioButton");
			this.ignoreExistingChaptersRadioButton.Name = "ignoreExistingChaptersRadioButton";
			this.ignoreExistingChaptersRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ignoreExistingChaptersRadioButton.Properties.Appearance.Font")));
			this.ignoreExistingChaptersRadioButton.Properties.Appearance.Options.UseFont = true;
			this.ignoreExistingChaptersRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("ignoreExistingChaptersRadioButton.Properties.AutoHeight")));
			this.ignoreExistingChaptersRadioButton.Properties.AutoWidth = true;
			this.ignoreExistingChaptersRadioButton.Properties.Caption = resources.GetString("ignoreExistingChaptersRadioButton.Properties.Caption");
			this.ignoreExistingChaptersRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.ignoreExistingChaptersRadioButton.Properties.RadioGroupIndex = 1;
			this.ignoreExistingChaptersRadioButton.TabStop = false;
			// 
			// skipExistingChaptersRadioButton
			// 
			resources.ApplyResources(this.skipExistingChaptersRadioButton, "skipExistingChaptersRadioButton");
			this.skipExistingChaptersRadioButton.Name = "skipExistingChaptersRadioButton";
			this.skipExistingChaptersRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("skipExistingChaptersRadioButton.Properties.Appearance.Font")));
			this.skipExistingChaptersRadioButton.Properties.Appearance.Options.UseFont = true;
			this.skipExistingChaptersRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("skipExistingChaptersRadioButton.Properties.AutoHeight")));
			this.skipExistingChaptersRadioButton.Properties.AutoWidth = true;
			this.skipExistingChaptersRadioButton.Properties.Caption = resources.GetString("skipExistingChaptersRadioButton.Properties.Caption");
			this.skipExistingChaptersRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.skipExistingChaptersRadioButton.Properties.RadioGroupIndex = 1;
			this.skipExistingChaptersRadioButton.TabStop = false;
			// 
			// overwriteExistingItemsRadioButton
			// 
			resources.ApplyResources(this.overwriteExistingItemsRadioButton, "overwriteExistingItemsRadioButton");
			this.overwriteExistingItemsRadioButton.Name = "overwriteExistingItemsRadioButton";
			this.overwriteExistingItemsRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("overwriteExistingItemsRadioButton.Properties.Appearance.Font")));
			this.overwriteExistingItemsRadioButton.Properties.Appearance.Options.UseFont = true;
			this.overwriteExistingItemsRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("overwriteExistingItemsRadioButton.Properties.AutoHeight")));
			this.overwriteExistingItemsRadioButton.Properties.AutoWidth = true;
			this.overwriteExistingItemsRadioButton.Properties.Caption = resources.GetString("overwriteExistingItemsRadioButton.Properties.Caption");
			this.overwriteExistingItemsRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.overwriteExistingItemsRadioButton.Properties.RadioGroupIndex = 1;
			// 
			// pictureEdit4
			// 
			this.pictureEdit4.Cursor = System.Windows.Forms.Cursors.Help;
			resources.ApplyResources(this.pictureEdit4, "pictureEdit4");
			this.pictureEdit4.Name = "pictureEdit4";
			this.pictureEdit4.Properties.AllowFocused = false;
			this.pictureEdit4.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit4.Properties.Appearance.BackColor")));
			this.pictureEdit4.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// 
			// pictureEdit3
			// 
			this.pictureEdit3.Cursor = System.Windows.Forms.Cursors.Help;
			resources.ApplyResources(this.pictureEdit3, "pictureEdit3");
			this.pictureEdit3.Name = "pictureEdit3";
			this.pictureEdit3.Properties.AllowFocused = false;
			this.pictureEdit3.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit3.Properties.Appearance.BackColor")));
			this.pictureEdit3.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// 
			// pictureEdit2
			// 
			this.pictureEdit2.Cursor = System.Windows.Forms.Cursors.Help;
			resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
			this.pictureEdit2.Name = "pictureEdit2";
			this.pictureEdit2.Properties.AllowFocused = false;
			this.pictureEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit2.Properties.Appearance.BackColor")));
			this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// 
			// pictureEdit1
			// 
			this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Help;
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.AllowFocused = false;
			this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
			this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
			// sourceFilePathTextBox
			// 
			resources.ApplyResources(this.sourceFilePathTextBox, "sourceFilePathTextBox");
			this.sourceFilePathTextBox.Name = "sourceFilePathTextBox";
			this.sourceFilePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sourceFilePathTextBox.Properties.Appearance.Font")));
			this.sourceFilePathTextBox.Properties.Appearance.Options.UseFont = true;
			this.sourceFilePathTextBox.Properties.NullValuePrompt = resources.GetString("sourceFilePathTextBox.Properties.NullValuePrompt");
			this.sourceFilePathTextBox.Properties.ReadOnly = true;
			this.sourceFilePathTextBox.EditValueChanged += new System.EventHandler(this.sourceFilePathTextBox_EditValueChanged);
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
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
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
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl7);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl8);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl6);
			this.errorOccurredWizardPage.Controls.Add(this.barDockControl5);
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
			this.barManager.DockControls.Add(this.barDockControl5);
			this.barManager.DockControls.Add(this.barDockControl6);
			this.barManager.DockControls.Add(this.barDockControl7);
			this.barManager.DockControls.Add(this.barDockControl8);
			this.barManager.Form = this.errorOccurredWizardPage;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.detailedErrorsButton,
			this.underylingExceptionButton});
			this.barManager.MaxItemId = 5;
			// 
			// barDockControl5
			// 
			this.barDockControl5.CausesValidation = false;
			resources.ApplyResources(this.barDockControl5, "barDockControl5");
			// 
			// barDockControl6
			// 
			this.barDockControl6.CausesValidation = false;
			resources.ApplyResources(this.barDockControl6, "barDockControl6");
			// 
			// barDockControl7
			// 
			this.barDockControl7.CausesValidation = false;
			resources.ApplyResources(this.barDockControl7, "barDockControl7");
			// 
			// barDockControl8
			// 
			this.barDockControl8.CausesValidation = false;
			resources.ApplyResources(this.barDockControl8, "barDockControl8");
			// 
			// errorTextMemoEdit
			// 
			resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
			this.errorTextMemoEdit.Name = "errorTextMemoEdit";
			this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
			this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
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
			// barDockControl2
			// 
			this.barDockControl2.CausesValidation = false;
			resources.ApplyResources(this.barDockControl2, "barDockControl2");
			// 
			// barDockControl1
			// 
			this.barDockControl1.CausesValidation = false;
			resources.ApplyResources(this.barDockControl1, "barDockControl1");
			// 
			// destinationWizardPage
			// 
			this.destinationWizardPage.Controls.Add(this.changeReviewStateCheckBox);
			this.destinationWizardPage.Controls.Add(this.reviewStateComboBox);
			this.destinationWizardPage.Controls.Add(this.testCasesNameSuffixTextBox);
			this.destinationWizardPage.Controls.Add(this.testCasesNamePrefixTextBox);
			this.destinationWizardPage.Controls.Add(this.labelControl9);
			this.destinationWizardPage.Controls.Add(this.labelControl8);
			this.destinationWizardPage.Name = "destinationWizardPage";
			resources.ApplyResources(this.destinationWizardPage, "destinationWizardPage");
			// 
			// changeReviewStateCheckBox
			// 
			resources.ApplyResources(this.changeReviewStateCheckBox, "changeReviewStateCheckBox");
			this.changeReviewStateCheckBox.Name = "changeReviewStateCheckBox";
			this.changeReviewStateCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("changeReviewStateCheckBox.Properties.Appearance.Font")));
			this.changeReviewStateCheckBox.Properties.Appearance.Options.UseFont = true;
			this.changeReviewStateCheckBox.Properties.AutoWidth = true;
			this.changeReviewStateCheckBox.Properties.Caption = resources.GetString("changeReviewStateCheckBox.Properties.Caption");
			this.changeReviewStateCheckBox.CheckedChanged += new System.EventHandler(this.changeReviewStateCheckBox_CheckedChanged);
			// 
			// reviewStateComboBox
			// 
			this.reviewStateComboBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("reviewStateComboBox.Appearance.Font")));
			this.reviewStateComboBox.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.reviewStateComboBox, "reviewStateComboBox");
			this.reviewStateComboBox.Name = "reviewStateComboBox";
			this.reviewStateComboBox.SelectedIndex = -1;
			this.reviewStateComboBox.SelectedIndexChanged += new System.EventHandler(this.reviewStateComboBox_SelectedIndexChanged);
			// 
			// testCasesNameSuffixTextBox
			// 
			this.testCasesNameSuffixTextBox.Bold = false;
			resources.ApplyResources(this.testCasesNameSuffixTextBox, "testCasesNameSuffixTextBox");
			this.testCasesNameSuffixTextBox.Name = "testCasesNameSuffixTextBox";
			this.testCasesNameSuffixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Appearance.Font")));
			this.testCasesNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
			this.testCasesNameSuffixTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.AutoHeight")));
			this.testCasesNameSuffixTextBox.Properties.Mask.EditMask = resources.GetString("testCasesNameSuffixTextBox.Properties.Mask.EditMask");
			this.testCasesNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.testCasesNameSuffixTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.SaveLiteral")));
			this.testCasesNameSuffixTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("testCasesNameSuffixTextBox.Properties.Mask.ShowPlaceHolders")));
			this.testCasesNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNameSuffixTextBox.Properties.NullValuePrompt");
			this.testCasesNameSuffixTextBox.EditValueChanged += new System.EventHandler(this.testCasesNameSuffixTextBox_EditValueChanged);
			// 
			// testCasesNamePrefixTextBox
			// 
			this.testCasesNamePrefixTextBox.Bold = false;
			resources.ApplyResources(this.testCasesNamePrefixTextBox, "testCasesNamePrefixTextBox");
			this.testCasesNamePrefixTextBox.Name = "testCasesNamePrefixTextBox";
			this.testCasesNamePrefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Appearance.Font")));
			this.testCasesNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
			this.testCasesNamePrefixTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.AutoHeight")));
			this.testCasesNamePrefixTextBox.Properties.Mask.EditMask = resources.GetString("testCasesNamePrefixTextBox.Properties.Mask.EditMask");
			this.testCasesNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.testCasesNamePrefixTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.SaveLiteral")));
			this.testCasesNamePrefixTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("testCasesNamePrefixTextBox.Properties.Mask.ShowPlaceHolders")));
			this.testCasesNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString("testCasesNamePrefixTextBox.Properties.NullValuePrompt");
			this.testCasesNamePrefixTextBox.EditValueChanged += new System.EventHandler(this.testCasesNamePrefixTextBox_EditValueChanged);
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// chapterSelectionWizardPage
			// 
			this.chapterSelectionWizardPage.Controls.Add(this.wordStructureTree);
			this.chapterSelectionWizardPage.Name = "chapterSelectionWizardPage";
			resources.ApplyResources(this.chapterSelectionWizardPage, "chapterSelectionWizardPage");
			// 
			// wordStructureTree
			// 
			this.wordStructureTree.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wordStructureTree.Appearance.Font")));
			this.wordStructureTree.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.wordStructureTree, "wordStructureTree");
			this.wordStructureTree.Name = "wordStructureTree";
			this.wordStructureTree.SelectionChanged += new System.EventHandler(this.wordStructureTree_SelectionChanged);
			// 
			// fillStructureWizardPage
			// 
			this.fillStructureWizardPage.Controls.Add(this.readingStructureProgressBar);
			this.fillStructureWizardPage.Controls.Add(this.readingStructureProgressLabel);
			this.fillStructureWizardPage.Name = "fillStructureWizardPage";
			resources.ApplyResources(this.fillStructureWizardPage, "fillStructureWizardPage");
			// 
			// readingStructureProgressBar
			// 
			resources.ApplyResources(this.readingStructureProgressBar, "readingStructureProgressBar");
			this.readingStructureProgressBar.Name = "readingStructureProgressBar";
			// 
			// readingStructureProgressLabel
			// 
			resources.ApplyResources(this.readingStructureProgressLabel, "readingStructureProgressLabel");
			this.readingStructureProgressLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("readingStructureProgressLabel.Appearance.Font")));
			this.readingStructureProgressLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.readingStructureProgressLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.readingStructureProgressLabel.Name = "readingStructureProgressLabel";
			// 
			// importBackgroundWorker
			// 
			this.importBackgroundWorker.WorkerReportsProgress = true;
			this.importBackgroundWorker.WorkerSupportsCancellation = true;
			this.importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importBackgroundWorker_DoWork);
			this.importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importBackgroundWorker_ProgressChanged);
			this.importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importBackgroundWorker_RunWorkerCompleted);
			// 
			// readingStructureBackgroundWorker
			// 
			this.readingStructureBackgroundWorker.WorkerReportsProgress = true;
			this.readingStructureBackgroundWorker.WorkerSupportsCancellation = true;
			this.readingStructureBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.readingStructureBackgroundWorker_DoWork);
			this.readingStructureBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.readingStructureBackgroundWorker_ProgressChanged);
			this.readingStructureBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.readingStructureBackgroundWorker_RunWorkerCompleted);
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
			// ImportWordDocumentWizardForm
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportWordDocumentWizardForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportWordDocumentWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.ImportWordDocumentWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.sourceSelectWizardPage.ResumeLayout(false);
			this.sourceSelectWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.prepareDocumentCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ignoreExistingChaptersRadioButton.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.skipExistingChaptersRadioButton.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.overwriteExistingItemsRadioButton.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).EndInit();
			this.successWizardPage.ResumeLayout(false);
			this.successWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.processingWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.progressBarMarquee.Properties)).EndInit();
			this.errorOccurredWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
			this.destinationWizardPage.ResumeLayout(false);
			this.destinationWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeReviewStateCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesNameSuffixTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testCasesNamePrefixTextBox.Properties)).EndInit();
			this.chapterSelectionWizardPage.ResumeLayout(false);
			this.fillStructureWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.readingStructureProgressBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
		private DevExpress.XtraWizard.WelcomeWizardPage sourceSelectWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
		private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit sourceFilePathTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;
		private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
		private System.Windows.Forms.PictureBox pictureBox2;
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
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraWizard.WizardPage destinationWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNameSuffixTextBox;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNamePrefixTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
		private DevExpress.XtraWizard.WizardPage chapterSelectionWizardPage;
		private DevExpress.XtraBars.BarDockControl barDockControl5;
		private DevExpress.XtraBars.BarDockControl barDockControl6;
		private DevExpress.XtraBars.BarDockControl barDockControl7;
		private DevExpress.XtraBars.BarDockControl barDockControl8;
		private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
		private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
		private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
		private DevExpress.XtraBars.BarManager barManager;
		private System.ComponentModel.BackgroundWorker importBackgroundWorker;
		private WordStructureTreeControl wordStructureTree;
		private DevExpress.XtraWizard.WizardPage fillStructureWizardPage;
		private DevExpress.XtraEditors.MarqueeProgressBarControl readingStructureProgressBar;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl readingStructureProgressLabel;
		private System.ComponentModel.BackgroundWorker readingStructureBackgroundWorker;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit ignoreExistingChaptersRadioButton;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit skipExistingChaptersRadioButton;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit overwriteExistingItemsRadioButton;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.PictureEdit pictureEdit3;
		private DevExpress.XtraEditors.PictureEdit pictureEdit2;
		private DevExpress.XtraEditors.PictureEdit pictureEdit4;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit prepareDocumentCheckBox;
		private SybeNix.Main.Helper.ExtendedControl.EnumComboBox reviewStateComboBox;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit changeReviewStateCheckBox;
	}
}
