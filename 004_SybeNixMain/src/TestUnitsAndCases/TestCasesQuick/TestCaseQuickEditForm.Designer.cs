namespace SybeNix.Main.TestUnitsAndCases.TestCasesQuick
{
    partial class TestCaseQuickEditForm
    {
        /// <summary>
        ///  Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Verwendete Ressourcen bereinigen.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        ///  Erforderliche Methode für die Designerunterstützung.
        ///  Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseQuickEditForm));
            panel4 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            testCaseEditTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            tabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            tasksGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            quickGridControl = new TestCaseQuickRawGridControl();
            testCaseGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            dependsUponControl = new TestCases.TestCaseDependencySelectControl();
            estimatedDurationControl = new TestCases.HourMinuteDurationControl();
            titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            testSuitTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            dependsUponLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            estimatedDurationLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            titleLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            moreSettingsTab = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            tagsTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            descriptionControl = new Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            attachmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            attachmentsControl = new Attachments.AttachmentsControl();
            attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            attributesControl = new Attributes.AttributesControl();
            reviewTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            testCaseReviewControl = new Reviews.ItemReviewControl();
            informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            extendedPropertyGridControl1 = new Helper.ExtendedControl.ExtendedPropertyGridControl();
            buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            barManager = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)panel4).BeginInit();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)testCaseEditTabControl).BeginInit();
            testCaseEditTabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tasksGroupBox).BeginInit();
            tasksGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)testCaseGroupBox).BeginInit();
            testCaseGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)titleTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)testSuitTextBox.Properties).BeginInit();
            moreSettingsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tagsTextEdit.Properties).BeginInit();
            attachmentsTabPage.SuspendLayout();
            attributesTabPage.SuspendLayout();
            reviewTabPage.SuspendLayout();
            informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            SuspendLayout();
            // 
            // panel4
            // 
            panel4.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panel4.Appearance.BackColor");
            panel4.Appearance.Options.UseBackColor = true;
            panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel4.Controls.Add(testCaseEditTabControl);
            panel4.Controls.Add(buttonCancel);
            panel4.Controls.Add(buttonOK);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            // 
            // testCaseEditTabControl
            // 
            resources.ApplyResources(testCaseEditTabControl, "testCaseEditTabControl");
            testCaseEditTabControl.AppearancePage.Header.Font = (System.Drawing.Font)resources.GetObject("testCaseEditTabControl.AppearancePage.Header.Font");
            testCaseEditTabControl.AppearancePage.Header.Options.UseFont = true;
            testCaseEditTabControl.Name = "testCaseEditTabControl";
            testCaseEditTabControl.SelectedTabPage = tabPage1;
            testCaseEditTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tabPage1,
            moreSettingsTab,
            attachmentsTabPage,
            attributesTabPage,
            reviewTabPage,
            informationTabPage});
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tasksGroupBox);
            tabPage1.Controls.Add(testCaseGroupBox);
            tabPage1.Name = "tabPage1";
            resources.ApplyResources(tabPage1, "tabPage1");
            // 
            // tasksGroupBox
            // 
            resources.ApplyResources(tasksGroupBox, "tasksGroupBox");
            tasksGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tasksGroupBox.Controls.Add(quickGridControl);
            tasksGroupBox.Name = "tasksGroupBox";
            // 
            // quickGridControl
            // 
            quickGridControl.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("quickGridControl.Appearance.BackColor");
            quickGridControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("quickGridControl.Appearance.Font");
            quickGridControl.Appearance.Options.UseBackColor = true;
            quickGridControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(quickGridControl, "quickGridControl");
            quickGridControl.Name = "quickGridControl";
            // 
            // testCaseGroupBox
            // 
            resources.ApplyResources(testCaseGroupBox, "testCaseGroupBox");
            testCaseGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            testCaseGroupBox.Controls.Add(dependsUponControl);
            testCaseGroupBox.Controls.Add(estimatedDurationControl);
            testCaseGroupBox.Controls.Add(titleTextBox);
            testCaseGroupBox.Controls.Add(testSuitTextBox);
            testCaseGroupBox.Controls.Add(dependsUponLabel);
            testCaseGroupBox.Controls.Add(estimatedDurationLabel);
            testCaseGroupBox.Controls.Add(titleLabel);
            testCaseGroupBox.Controls.Add(label1);
            testCaseGroupBox.Name = "testCaseGroupBox";
            // 
            // dependsUponControl
            // 
            dependsUponControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("dependsUponControl.Appearance.Font");
            dependsUponControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(dependsUponControl, "dependsUponControl");
            dependsUponControl.Name = "dependsUponControl";
            // 
            // estimatedDurationControl
            // 
            estimatedDurationControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("estimatedDurationControl.Appearance.Font");
            estimatedDurationControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(estimatedDurationControl, "estimatedDurationControl");
            estimatedDurationControl.Name = "estimatedDurationControl";
            estimatedDurationControl.ValueTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // titleTextBox
            // 
            resources.ApplyResources(titleTextBox, "titleTextBox");
            titleTextBox.Bold = false;
            titleTextBox.Name = "titleTextBox";
            titleTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("titleTextBox.Properties.Appearance.Font");
            titleTextBox.Properties.Appearance.Options.UseFont = true;
            titleTextBox.Properties.Mask.EditMask = resources.GetString("titleTextBox.Properties.Mask.EditMask");
            titleTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("titleTextBox.Properties.Mask.IgnoreMaskBlank");
            titleTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("titleTextBox.Properties.Mask.SaveLiteral");
            titleTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("titleTextBox.Properties.Mask.ShowPlaceHolders");
            titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
            titleTextBox.TextChanged += titleTextBox_TextChanged;
            // 
            // testSuitTextBox
            // 
            resources.ApplyResources(testSuitTextBox, "testSuitTextBox");
            testSuitTextBox.Bold = false;
            testSuitTextBox.Name = "testSuitTextBox";
            testSuitTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("testSuitTextBox.Properties.Appearance.Font");
            testSuitTextBox.Properties.Appearance.Options.UseFont = true;
            testSuitTextBox.Properties.AutoHeight = (bool)resources.GetObject("testSuitTextBox.Properties.AutoHeight");
            testSuitTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("testSuitTextBox.Properties.Mask.IgnoreMaskBlank");
            testSuitTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("testSuitTextBox.Properties.Mask.SaveLiteral");
            testSuitTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("testSuitTextBox.Properties.Mask.ShowPlaceHolders");
            testSuitTextBox.Properties.NullValuePrompt = resources.GetString("testSuitTextBox.Properties.NullValuePrompt");
            testSuitTextBox.Properties.ReadOnly = true;
            testSuitTextBox.TabStop = false;
            // 
            // dependsUponLabel
            // 
            dependsUponLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("dependsUponLabel.Appearance.Font");
            dependsUponLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(dependsUponLabel, "dependsUponLabel");
            dependsUponLabel.Name = "dependsUponLabel";
            // 
            // estimatedDurationLabel
            // 
            estimatedDurationLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("estimatedDurationLabel.Appearance.Font");
            estimatedDurationLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(estimatedDurationLabel, "estimatedDurationLabel");
            estimatedDurationLabel.Name = "estimatedDurationLabel";
            // 
            // titleLabel
            // 
            titleLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("titleLabel.Appearance.Font");
            titleLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(titleLabel, "titleLabel");
            titleLabel.Name = "titleLabel";
            // 
            // label1
            // 
            label1.Appearance.Font = (System.Drawing.Font)resources.GetObject("label1.Appearance.Font");
            label1.Appearance.Options.UseFont = true;
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // moreSettingsTab
            // 
            moreSettingsTab.Controls.Add(labelControl1);
            moreSettingsTab.Controls.Add(tagsTextEdit);
            moreSettingsTab.Controls.Add(descriptionControl);
            moreSettingsTab.Name = "moreSettingsTab";
            resources.ApplyResources(moreSettingsTab, "moreSettingsTab");
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Name = "labelControl1";
            // 
            // tagsTextEdit
            // 
            resources.ApplyResources(tagsTextEdit, "tagsTextEdit");
            tagsTextEdit.Bold = false;
            tagsTextEdit.Name = "tagsTextEdit";
            tagsTextEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("tagsTextEdit.Properties.Appearance.Font");
            tagsTextEdit.Properties.Appearance.Options.UseFont = true;
            tagsTextEdit.Properties.AutoHeight = (bool)resources.GetObject("tagsTextEdit.Properties.AutoHeight");
            tagsTextEdit.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("tagsTextEdit.Properties.Mask.IgnoreMaskBlank");
            tagsTextEdit.Properties.Mask.SaveLiteral = (bool)resources.GetObject("tagsTextEdit.Properties.Mask.SaveLiteral");
            tagsTextEdit.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("tagsTextEdit.Properties.Mask.ShowPlaceHolders");
            tagsTextEdit.Properties.NullValuePrompt = resources.GetString("tagsTextEdit.Properties.NullValuePrompt");
            // 
            // descriptionControl
            // 
            resources.ApplyResources(descriptionControl, "descriptionControl");
            descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            descriptionControl.Name = "descriptionControl";
            // 
            // attachmentsTabPage
            // 
            attachmentsTabPage.Controls.Add(attachmentsControl);
            attachmentsTabPage.Name = "attachmentsTabPage";
            resources.ApplyResources(attachmentsTabPage, "attachmentsTabPage");
            // 
            // attachmentsControl
            // 
            attachmentsControl.AllowEdit = true;
            attachmentsControl.AllowImport = true;
            resources.ApplyResources(attachmentsControl, "attachmentsControl");
            attachmentsControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("attachmentsControl.Appearance.Font");
            attachmentsControl.Appearance.Options.UseFont = true;
            attachmentsControl.Name = "attachmentsControl";
            // 
            // attributesTabPage
            // 
            attributesTabPage.Controls.Add(attributesControl);
            attributesTabPage.Name = "attributesTabPage";
            resources.ApplyResources(attributesTabPage, "attributesTabPage");
            // 
            // attributesControl
            // 
            attributesControl.AllowEdit = true;
            attributesControl.AllowNew = true;
            resources.ApplyResources(attributesControl, "attributesControl");
            attributesControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("attributesControl.Appearance.Font");
            attributesControl.Appearance.Options.UseFont = true;
            attributesControl.Name = "attributesControl";
            // 
            // reviewTabPage
            // 
            reviewTabPage.Controls.Add(testCaseReviewControl);
            reviewTabPage.Name = "reviewTabPage";
            resources.ApplyResources(reviewTabPage, "reviewTabPage");
            // 
            // testCaseReviewControl
            // 
            resources.ApplyResources(testCaseReviewControl, "testCaseReviewControl");
            testCaseReviewControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("testCaseReviewControl.Appearance.Font");
            testCaseReviewControl.Appearance.Options.UseFont = true;
            testCaseReviewControl.Name = "testCaseReviewControl";
            // 
            // informationTabPage
            // 
            informationTabPage.Controls.Add(extendedPropertyGridControl1);
            informationTabPage.Name = "informationTabPage";
            resources.ApplyResources(informationTabPage, "informationTabPage");
            // 
            // extendedPropertyGridControl1
            // 
            resources.ApplyResources(extendedPropertyGridControl1, "extendedPropertyGridControl1");
            extendedPropertyGridControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("extendedPropertyGridControl1.Appearance.Font");
            extendedPropertyGridControl1.Appearance.Options.UseFont = true;
            extendedPropertyGridControl1.Name = "extendedPropertyGridControl1";
            extendedPropertyGridControl1.ShowCategories = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonCancel.Appearance.Font");
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonOK.Appearance.Font");
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            buttonMenuImport,
            buttonMenuLink});
            barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager;
            // 
            // buttonMenuImport
            // 
            resources.ApplyResources(buttonMenuImport, "buttonMenuImport");
            buttonMenuImport.Id = 0;
            buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            resources.ApplyResources(buttonMenuLink, "buttonMenuLink");
            buttonMenuLink.Id = 1;
            buttonMenuLink.Name = "buttonMenuLink";
            // 
            // TestCaseQuickEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panel4);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MinimizeBox = false;
            Name = "TestCaseQuickEditForm";
            FormClosing += testCaseQuickEditForm_FormClosing;
            Load += testCaseQuickEditForm_Load;
            Shown += testCaseQuickEditForm_Shown;
            ((System.ComponentModel.ISupportInitialize)panel4).EndInit();
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)testCaseEditTabControl).EndInit();
            testCaseEditTabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tasksGroupBox).EndInit();
            tasksGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)testCaseGroupBox).EndInit();
            testCaseGroupBox.ResumeLayout(false);
            testCaseGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)titleTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)testSuitTextBox.Properties).EndInit();
            moreSettingsTab.ResumeLayout(false);
            moreSettingsTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tagsTextEdit.Properties).EndInit();
            attachmentsTabPage.ResumeLayout(false);
            attributesTabPage.ResumeLayout(false);
            reviewTabPage.ResumeLayout(false);
            informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel4;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl testCaseEditTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage tabPage1;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl tasksGroupBox;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl testCaseGroupBox;
        private TestCases.TestCaseDependencySelectControl dependsUponControl;
        private TestCases.HourMinuteDurationControl estimatedDurationControl;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit titleTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testSuitTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl dependsUponLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl estimatedDurationLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl titleLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage moreSettingsTab;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit tagsTextEdit;
        private Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl descriptionControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attachmentsTabPage;
        private Attachments.AttachmentsControl attachmentsControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
        private Attributes.AttributesControl attributesControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage reviewTabPage;
        private Reviews.ItemReviewControl testCaseReviewControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private Helper.ExtendedControl.ExtendedPropertyGridControl extendedPropertyGridControl1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private TestCaseQuickRawGridControl quickGridControl;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
    }
}
