namespace SybeNix.Main.Backup
{
	partial class BackupConfigurationForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components=null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gel√∂scht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode f√ºr die Designerunterst√ºtzung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor ge√§ndert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupConfigurationForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.tabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
			this.optionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.groupControl5 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
			this.okPictureBox = new System.Windows.Forms.PictureBox();
			this.BackupWantBackupControl = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.CmdDefaults = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.actionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.BackupDestinationGroupBox = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
			this.BackupDestinationFolderPathControl = new ExtendedControlsLibrary.Skinning.CustomButtonEdit.MyButtonEdit();
			this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.loggingTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.BackupScheduleGroupBox = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
			this.BackupDeleteOldBackupsControl = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.BackupFrequencyDaysControl = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.proxyTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.ElementsToBackupGroupBox = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
			this.BackupIncludeRessourcesControl = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.BackupIncludeMediaControl = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.myLabelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.backupConfigurationTabPageSelectorControl = new SybeNix.Main.Helper.ExtendedControl.ListBoxWithoutFocusRectangle();
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.calculateSizesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.hideOKTimer = new System.Windows.Forms.Timer(this.components);
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
			this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.optionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupWantBackupControl.Properties)).BeginInit();
			this.actionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).BeginInit();
			this.BackupDestinationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).BeginInit();
			this.loggingTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupScheduleGroupBox)).BeginInit();
			this.BackupScheduleGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupDeleteOldBackupsControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl.Properties)).BeginInit();
			this.proxyTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).BeginInit();
			this.ElementsToBackupGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeRessourcesControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backupConfigurationTabPageSelectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.tabControl);
			this.panel1.Controls.Add(this.backupConfigurationTabPageSelectorControl);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonCancel);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.AppearancePage.Header.Font")));
			this.tabControl.AppearancePage.Header.Options.UseFont = true;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.optionsTabPage;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.optionsTabPage,
            this.actionsTabPage,
            this.loggingTabPage,
            this.proxyTabPage});
			this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
			// 
			// optionsTabPage
			// 
			this.optionsTabPage.Controls.Add(this.groupControl5);
			this.optionsTabPage.Name = "optionsTabPage";
			resources.ApplyResources(this.optionsTabPage, "optionsTabPage");
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.okPictureBox);
			this.groupControl5.Controls.Add(this.BackupWantBackupControl);
			this.groupControl5.Controls.Add(this.CmdDefaults);
			resources.ApplyResources(this.groupControl5, "groupControl5");
			this.groupControl5.HasPadding = true;
			this.groupControl5.Name = "groupControl5";
			// 
			// okPictureBox
			// 
			resources.ApplyResources(this.okPictureBox, "okPictureBox");
			this.okPictureBox.Name = "okPictureBox";
			this.okPictureBox.TabStop = false;
			// 
			// BackupWantBackupControl
			// 
			resources.ApplyResources(this.BackupWantBackupControl, "BackupWantBackupControl");
			this.BackupWantBackupControl.Name = "BackupWantBackupControl";
			this.BackupWantBackupControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupWantBackupControl.Properties.Appearance.Font")));
			this.BackupWantBackupControl.Properties.Appearance.Options.UseFont = true;
			this.BackupWantBackupControl.Properties.AutoWidth = true;
			this.BackupWantBackupControl.Properties.Caption = resources.GetString("BackupWantBackupControl.Properties.Caption");
			this.BackupWantBackupControl.CheckedChanged += new System.EventHandler(this.backupWantBackupControl_CheckedChanged);
			// 
			// CmdDefaults
			// 
			resources.ApplyResources(this.CmdDefaults, "CmdDefaults");
			this.CmdDefaults.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdDefaults.Appearance.Font")));
			this.CmdDefaults.Appearance.Options.UseFont = true;
			this.CmdDefaults.Name = "CmdDefaults";
			this.CmdDefaults.WantDrawFocusRectangle = true;
			this.CmdDefaults.Click += new System.EventHandler(this.cmdDefaults_Click);
			// 
			// actionsTabPage
			// 
			this.actionsTabPage.Controls.Add(this.BackupDestinationGroupBox);
			this.actionsTabPage.Name = "actionsTabPage";
			resources.ApplyResources(this.actionsTabPage, "actionsTabPage");
			// 
			// BackupDestinationGroupBox
			// 
			this.BackupDestinationGroupBox.Controls.Add(this.BackupDestinationFolderPathControl);
			this.BackupDestinationGroupBox.Controls.Add(this.labelControl3);
			resources.ApplyResources(this.BackupDestinationGroupBox, "BackupDestinationGroupBox");
			this.BackupDestinationGroupBox.HasPadding = true;
			this.BackupDestinationGroupBox.Name = "BackupDestinationGroupBox";
			// 
			// BackupDestinationFolderPathControl
			// 
			resources.ApplyResources(this.BackupDestinationFolderPathControl, "BackupDestinationFolderPathControl");
			this.BackupDestinationFolderPathControl.Bold = false;
			this.BackupDestinationFolderPathControl.Name = "BackupDestinationFolderPathControl";
			this.BackupDestinationFolderPathControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Appearance.Font")));
			this.BackupDestinationFolderPathControl.Properties.Appearance.Options.UseFont = true;
			this.BackupDestinationFolderPathControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons"))), resources.GetString("BackupDestinationFolderPathControl.Properties.Buttons1"), ((int)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons2"))), ((bool)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons3"))), ((bool)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons4"))), ((bool)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("BackupDestinationFolderPathControl.Properties.Buttons8"), resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons10"))), ((bool)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Buttons11"))))});
			this.BackupDestinationFolderPathControl.Properties.NullValuePrompt = resources.GetString("BackupDestinationFolderPathControl.Properties.NullValuePrompt");
			this.BackupDestinationFolderPathControl.Properties.ReadOnly = true;
			this.BackupDestinationFolderPathControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BackupDestinationFolderPathControl_ButtonClick);
			this.BackupDestinationFolderPathControl.TextChanged += new System.EventHandler(this.backupDestinationFolderPathControl_TextChanged);
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// loggingTabPage
			// 
			this.loggingTabPage.Controls.Add(this.BackupScheduleGroupBox);
			this.loggingTabPage.Name = "loggingTabPage";
			resources.ApplyResources(this.loggingTabPage, "loggingTabPage");
			// 
			// BackupScheduleGroupBox
			// 
			this.BackupScheduleGroupBox.Controls.Add(this.BackupDeleteOldBackupsControl);
			this.BackupScheduleGroupBox.Controls.Add(this.myLabelControl1);
			this.BackupScheduleGroupBox.Controls.Add(this.label6);
			this.BackupScheduleGroupBox.Controls.Add(this.BackupFrequencyDaysControl);
			resources.ApplyResources(this.BackupScheduleGroupBox, "BackupScheduleGroupBox");
			this.BackupScheduleGroupBox.HasPadding = true;
			this.BackupScheduleGroupBox.Name = "BackupScheduleGroupBox";
			// 
			// BackupDeleteOldBackupsControl
			// 
			resources.ApplyResources(this.BackupDeleteOldBackupsControl, "BackupDeleteOldBackupsControl");
			this.BackupDeleteOldBackupsControl.Name = "BackupDeleteOldBackupsControl";
			this.BackupDeleteOldBackupsControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupDeleteOldBackupsControl.Properties.Appearance.Font")));
			this.BackupDeleteOldBackupsControl.Properties.Appearance.Options.UseFont = true;
			this.BackupDeleteOldBackupsControl.Properties.AutoWidth = true;
			this.BackupDeleteOldBackupsControl.Properties.Caption = resources.GetString("BackupDeleteOldBackupsControl.Properties.Caption");
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
			resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
			this.myLabelControl1.Name = "myLabelControl1";
			// 
			// label6
			// 
			this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// BackupFrequencyDaysControl
			// 
			this.BackupFrequencyDaysControl.Bold = false;
			resources.ApplyResources(this.BackupFrequencyDaysControl, "BackupFrequencyDaysControl");
			this.BackupFrequencyDaysControl.Name = "BackupFrequencyDaysControl";
			this.BackupFrequencyDaysControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupFrequencyDaysControl.Properties.Appearance.Font")));
			this.BackupFrequencyDaysControl.Properties.Appearance.Options.UseFont = true;
			this.BackupFrequencyDaysControl.Properties.NullValuePrompt = resources.GetString("BackupFrequencyDaysControl.Properties.NullValuePrompt");
			this.BackupFrequencyDaysControl.TextChanged += new System.EventHandler(this.backupFrequencyDaysControl_TextChanged);
			// 
			// proxyTabPage
			// 
			this.proxyTabPage.Controls.Add(this.ElementsToBackupGroupBox);
			this.proxyTabPage.Name = "proxyTabPage";
			resources.ApplyResources(this.proxyTabPage, "proxyTabPage");
			// 
			// ElementsToBackupGroupBox
			// 
			this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeRessourcesControl);
			this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeMediaControl);
			this.ElementsToBackupGroupBox.Controls.Add(this.myLabelControl2);
			resources.ApplyResources(this.ElementsToBackupGroupBox, "ElementsToBackupGroupBox");
			this.ElementsToBackupGroupBox.HasPadding = true;
			this.ElementsToBackupGroupBox.Name = "ElementsToBackupGroupBox";
			// 
			// BackupIncludeRessourcesControl
			// 
			resources.ApplyResources(this.BackupIncludeRessourcesControl, "BackupIncludeRessourcesControl");
			this.BackupIncludeRessourcesControl.Name = "BackupIncludeRessourcesControl";
			this.BackupIncludeRessourcesControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeRessourcesControl.Properties.Appearance.Font")));
			this.BackupIncludeRessourcesControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeRessourcesControl.Properties.AutoWidth = true;
			this.BackupIncludeRessourcesControl.Properties.Caption = resources.GetString("BackupIncludeRessourcesControl.Properties.Caption");
			this.BackupIncludeRessourcesControl.CheckedChanged += new System.EventHandler(this.backupCurrentLayoutCheckBox_CheckedChanged);
			// 
			// BackupIncludeMediaControl
			// 
			resources.ApplyResources(this.BackupIncludeMediaControl, "BackupIncludeMediaControl");
			this.BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
			this.BackupIncludeMediaControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeMediaControl.Properties.Appearance.Font")));
			this.BackupIncludeMediaControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeMediaControl.Properties.AutoWidth = true;
			this.BackupIncludeMediaControl.Properties.Caption = resources.GetString("BackupIncludeMediaControl.Properties.Caption");
			this.BackupIncludeMediaControl.CheckedChanged += new System.EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
			// 
			// myLabelControl2
			// 
			this.myLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
			resources.ApplyResources(this.myLabelControl2, "myLabelControl2");
			this.myLabelControl2.Name = "myLabelControl2";
			// 
			// backupConfigurationTabPageSelectorControl
			// 
			resources.ApplyResources(this.backupConfigurationTabPageSelectorControl, "backupConfigurationTabPageSelectorControl");

			this.backupConfigurationTabPageSelectorControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("backupConfigurationTabPageSelectorControl.Appearance.Font")));
			this.backupConfigurationTabPageSelectorControl.Appearance.Options.UseFont = true;
			this.backupConfigurationTabPageSelectorControl.Name = "backupConfigurationTabPageSelectorControl";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.cmdOK_Click);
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
			// calculateSizesBackgroundWorker
			// 
			this.calculateSizesBackgroundWorker.WorkerSupportsCancellation = true;
			this.calculateSizesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.calculateSizesBackgroundWorker_DoWork);
			this.calculateSizesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.calculateSizesBackgroundWorker_RunWorkerCompleted);
			// 
			// hideOKTimer
			// 
			this.hideOKTimer.Interval = 3000;
			this.hideOKTimer.Tick += new System.EventHandler(this.hideOKTimer_Tick);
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
			// BackupConfigurationForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupConfigurationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.createBackupForm_FormClosing);
			this.Load += new System.EventHandler(this.createBackupForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.optionsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.groupControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupWantBackupControl.Properties)).EndInit();
			this.actionsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).EndInit();
			this.BackupDestinationGroupBox.ResumeLayout(false);
			this.BackupDestinationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).EndInit();
			this.loggingTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BackupScheduleGroupBox)).EndInit();
			this.BackupScheduleGroupBox.ResumeLayout(false);
			this.BackupScheduleGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupDeleteOldBackupsControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupFrequencyDaysControl.Properties)).EndInit();
			this.proxyTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).EndInit();
			this.ElementsToBackupGroupBox.ResumeLayout(false);
			this.ElementsToBackupGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeRessourcesControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backupConfigurationTabPageSelectorControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
		private SybeNix.Main.Helper.ExtendedControl.ListBoxWithoutFocusRectangle backupConfigurationTabPageSelectorControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl tabControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage optionsTabPage;
		private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl5;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage actionsTabPage;
		private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl BackupDestinationGroupBox;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage loggingTabPage;
		private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl BackupScheduleGroupBox;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage proxyTabPage;
		private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl ElementsToBackupGroupBox;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton CmdDefaults;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit BackupWantBackupControl;
		private ExtendedControlsLibrary.Skinning.CustomButtonEdit.MyButtonEdit BackupDestinationFolderPathControl;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit BackupDeleteOldBackupsControl;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit BackupFrequencyDaysControl;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeRessourcesControl;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeMediaControl;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
		private System.Windows.Forms.PictureBox okPictureBox;
		private System.ComponentModel.BackgroundWorker calculateSizesBackgroundWorker;
		private System.Windows.Forms.Timer hideOKTimer;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
		private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
	}
}
