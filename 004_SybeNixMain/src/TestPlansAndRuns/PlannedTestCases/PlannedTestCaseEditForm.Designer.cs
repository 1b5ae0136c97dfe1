namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases
{
    partial class PlannedTestCaseEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseEditForm));
            this.rtcSplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.prerequisitesDescriptionTextBox = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            this.label4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.rtcSplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.testStepsDescriptionTextBox = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            this.label5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.expectedResultsDescriptionTextBox = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            this.label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.variantsInfoPictureBox = new System.Windows.Forms.PictureBox();
            this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            this.attachmentsControl = new SybeNix.Main.Attachments.AttachmentsControl();
            this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
            this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.plannedTestCaseEditTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.tasksGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.variantsSelectControl = new SybeNix.Main.TestPlansAndRuns.PlannedTestUnits.PlannedTestCaseVariantsSelectControl();
            this.promotedAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.lineUserControl2 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
            this.testCaseGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.estimatedDurationControl = new SybeNix.Main.TestUnitsAndCases.TestCases.HourMinuteDurationControl();
            this.titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.parentPathTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.estimatedDurationLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.moreInformationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attachmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.bugTrackerTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.bugTrackerItemsControl = new SybeNix.Main.BugTracker.MultipleBugTrackerItemControl();
            this.attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            this.promotedVariantAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.lineUserControl3 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.promotedVariantAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
            ((System.ComponentModel.ISupportInitialize)(this.rtcSplitContainer1)).BeginInit();
            this.rtcSplitContainer1.Panel1.SuspendLayout();
            this.rtcSplitContainer1.Panel2.SuspendLayout();
            this.rtcSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtcSplitContainer2)).BeginInit();
            this.rtcSplitContainer2.Panel1.SuspendLayout();
            this.rtcSplitContainer2.Panel2.SuspendLayout();
            this.rtcSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variantsInfoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseEditTabControl)).BeginInit();
            this.plannedTestCaseEditTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tasksGroupBox)).BeginInit();
            this.tasksGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).BeginInit();
            this.promotedAttributesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testCaseGroupBox)).BeginInit();
            this.testCaseGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentPathTextBox.Properties)).BeginInit();
            this.moreInformationTabPage.SuspendLayout();
            this.attachmentsTabPage.SuspendLayout();
            this.bugTrackerTabPage.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.promotedVariantAttributesGroupBox)).BeginInit();
            this.promotedVariantAttributesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtcSplitContainer1
            // 
            resources.ApplyResources(this.rtcSplitContainer1, "rtcSplitContainer1");
            this.rtcSplitContainer1.Name = "rtcSplitContainer1";
            // 
            // rtcSplitContainer1.Panel1
            // 
            this.rtcSplitContainer1.Panel1.Controls.Add(this.prerequisitesDescriptionTextBox);
            this.rtcSplitContainer1.Panel1.Controls.Add(this.label4);
            // 
            // rtcSplitContainer1.Panel2
            // 
            this.rtcSplitContainer1.Panel2.Controls.Add(this.rtcSplitContainer2);
            // 
            // prerequisitesDescriptionTextBox
            // 
            resources.ApplyResources(this.prerequisitesDescriptionTextBox, "prerequisitesDescriptionTextBox");
            this.prerequisitesDescriptionTextBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.prerequisitesDescriptionTextBox.Name = "prerequisitesDescriptionTextBox";
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rtcSplitContainer2
            // 
            resources.ApplyResources(this.rtcSplitContainer2, "rtcSplitContainer2");
            this.rtcSplitContainer2.Name = "rtcSplitContainer2";
            // 
            // rtcSplitContainer2.Panel1
            // 
            this.rtcSplitContainer2.Panel1.Controls.Add(this.testStepsDescriptionTextBox);
            this.rtcSplitContainer2.Panel1.Controls.Add(this.label5);
            // 
            // rtcSplitContainer2.Panel2
            // 
            this.rtcSplitContainer2.Panel2.Controls.Add(this.expectedResultsDescriptionTextBox);
            this.rtcSplitContainer2.Panel2.Controls.Add(this.label6);
            // 
            // testStepsDescriptionTextBox
            // 
            resources.ApplyResources(this.testStepsDescriptionTextBox, "testStepsDescriptionTextBox");
            this.testStepsDescriptionTextBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.testStepsDescriptionTextBox.Name = "testStepsDescriptionTextBox";
            // 
            // label5
            // 
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            this.label5.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // expectedResultsDescriptionTextBox
            // 
            resources.ApplyResources(this.expectedResultsDescriptionTextBox, "expectedResultsDescriptionTextBox");
            this.expectedResultsDescriptionTextBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.expectedResultsDescriptionTextBox.Name = "expectedResultsDescriptionTextBox";
            // 
            // label6
            // 
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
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
            // variantsInfoPictureBox
            // 
            resources.ApplyResources(this.variantsInfoPictureBox, "variantsInfoPictureBox");
            this.variantsInfoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.variantsInfoPictureBox.Name = "variantsInfoPictureBox";
            this.variantsInfoPictureBox.TabStop = false;
            this.variantsInfoPictureBox.Click += new System.EventHandler(this.variantsInfoPictureBox_Click);
            // 
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.descriptionControl.Name = "descriptionControl";
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AllowEdit = false;
            this.attachmentsControl.AllowImport = true;
            resources.ApplyResources(this.attachmentsControl, "attachmentsControl");
            this.attachmentsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attachmentsControl.Appearance.Font")));
            this.attachmentsControl.Appearance.Options.UseFont = true;
            this.attachmentsControl.Name = "attachmentsControl";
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
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEdit.Appearance.Font")));
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.plannedTestCaseEditTabControl);
            this.panelControl1.Controls.Add(this.variantsInfoPictureBox);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonEdit);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // plannedTestCaseEditTabControl
            // 
            resources.ApplyResources(this.plannedTestCaseEditTabControl, "plannedTestCaseEditTabControl");
            this.plannedTestCaseEditTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("plannedTestCaseEditTabControl.AppearancePage.Header.Font")));
            this.plannedTestCaseEditTabControl.AppearancePage.Header.Options.UseFont = true;
            this.plannedTestCaseEditTabControl.Name = "plannedTestCaseEditTabControl";
            this.plannedTestCaseEditTabControl.SelectedTabPage = this.xtraTabPage1;
            this.plannedTestCaseEditTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.moreInformationTabPage,
            this.attachmentsTabPage,
            this.bugTrackerTabPage,
            this.attributesTabPage,
            this.informationTabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tasksGroupBox);
            this.xtraTabPage1.Controls.Add(this.promotedAttributesGroupBox);
            this.xtraTabPage1.Controls.Add(this.testCaseGroupBox);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // tasksGroupBox
            // 
            resources.ApplyResources(this.tasksGroupBox, "tasksGroupBox");
            this.tasksGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tasksGroupBox.Controls.Add(this.promotedVariantAttributesGroupBox);
            this.tasksGroupBox.Controls.Add(this.variantsSelectControl);
            this.tasksGroupBox.Controls.Add(this.rtcSplitContainer1);
            this.tasksGroupBox.Name = "tasksGroupBox";
            // 
            // variantsSelectControl
            // 
            this.variantsSelectControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variantsSelectControl.Appearance.Font")));
            this.variantsSelectControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.variantsSelectControl, "variantsSelectControl");
            this.variantsSelectControl.Name = "variantsSelectControl";
            // 
            // promotedAttributesGroupBox
            // 
            resources.ApplyResources(this.promotedAttributesGroupBox, "promotedAttributesGroupBox");
            this.promotedAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.promotedAttributesGroupBox.Controls.Add(this.lineUserControl2);
            this.promotedAttributesGroupBox.Controls.Add(this.promotedAttributesControl);
            this.promotedAttributesGroupBox.Name = "promotedAttributesGroupBox";
            // 
            // lineUserControl2
            // 
            this.lineUserControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl2.Appearance.Font")));
            this.lineUserControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
            this.lineUserControl2.Name = "lineUserControl2";
            this.lineUserControl2.TabStop = false;
            // 
            // promotedAttributesControl
            // 
            this.promotedAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedAttributesControl.Appearance.Font")));
            this.promotedAttributesControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.promotedAttributesControl, "promotedAttributesControl");
            this.promotedAttributesControl.ItemToEdit = null;
            this.promotedAttributesControl.Name = "promotedAttributesControl";
            // 
            // testCaseGroupBox
            // 
            resources.ApplyResources(this.testCaseGroupBox, "testCaseGroupBox");
            this.testCaseGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.testCaseGroupBox.Controls.Add(this.lineUserControl1);
            this.testCaseGroupBox.Controls.Add(this.estimatedDurationControl);
            this.testCaseGroupBox.Controls.Add(this.titleTextBox);
            this.testCaseGroupBox.Controls.Add(this.parentPathTextBox);
            this.testCaseGroupBox.Controls.Add(this.estimatedDurationLabel);
            this.testCaseGroupBox.Controls.Add(this.label2);
            this.testCaseGroupBox.Controls.Add(this.label1);
            this.testCaseGroupBox.Name = "testCaseGroupBox";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl1.Appearance.Font")));
            this.lineUserControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.TabStop = false;
            // 
            // estimatedDurationControl
            // 
            this.estimatedDurationControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("estimatedDurationControl.Appearance.Font")));
            this.estimatedDurationControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.estimatedDurationControl, "estimatedDurationControl");
            this.estimatedDurationControl.Name = "estimatedDurationControl";
            this.estimatedDurationControl.ValueTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // titleTextBox
            // 
            resources.ApplyResources(this.titleTextBox, "titleTextBox");
            this.titleTextBox.Bold = false;
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleTextBox.Properties.Appearance.Font")));
            this.titleTextBox.Properties.Appearance.Options.UseFont = true;
            this.titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
            // 
            // parentPathTextBox
            // 
            resources.ApplyResources(this.parentPathTextBox, "parentPathTextBox");
            this.parentPathTextBox.Bold = false;
            this.parentPathTextBox.Name = "parentPathTextBox";
            this.parentPathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("parentPathTextBox.Properties.Appearance.Font")));
            this.parentPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.parentPathTextBox.Properties.NullValuePrompt = resources.GetString("parentPathTextBox.Properties.NullValuePrompt");
            this.parentPathTextBox.Properties.ReadOnly = true;
            this.parentPathTextBox.TabStop = false;
            // 
            // estimatedDurationLabel
            // 
            this.estimatedDurationLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("estimatedDurationLabel.Appearance.Font")));
            this.estimatedDurationLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.estimatedDurationLabel, "estimatedDurationLabel");
            this.estimatedDurationLabel.Name = "estimatedDurationLabel";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // moreInformationTabPage
            // 
            this.moreInformationTabPage.Controls.Add(this.descriptionControl);
            this.moreInformationTabPage.Name = "moreInformationTabPage";
            resources.ApplyResources(this.moreInformationTabPage, "moreInformationTabPage");
            // 
            // attachmentsTabPage
            // 
            this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
            this.attachmentsTabPage.Name = "attachmentsTabPage";
            resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
            // 
            // bugTrackerTabPage
            // 
            this.bugTrackerTabPage.Controls.Add(this.bugTrackerItemsControl);
            this.bugTrackerTabPage.Name = "bugTrackerTabPage";
            resources.ApplyResources(this.bugTrackerTabPage, "bugTrackerTabPage");
            // 
            // bugTrackerItemsControl
            // 
            resources.ApplyResources(this.bugTrackerItemsControl, "bugTrackerItemsControl");
            this.bugTrackerItemsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bugTrackerItemsControl.Appearance.Font")));
            this.bugTrackerItemsControl.Appearance.Options.UseFont = true;
            this.bugTrackerItemsControl.Name = "bugTrackerItemsControl";
            // 
            // attributesTabPage
            // 
            this.attributesTabPage.Controls.Add(this.attributesControl);
            this.attributesTabPage.Name = "attributesTabPage";
            resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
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
            // promotedVariantAttributesGroupBox
            // 
            resources.ApplyResources(this.promotedVariantAttributesGroupBox, "promotedVariantAttributesGroupBox");
            this.promotedVariantAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.promotedVariantAttributesGroupBox.Controls.Add(this.lineUserControl3);
            this.promotedVariantAttributesGroupBox.Controls.Add(this.promotedVariantAttributesControl);
            this.promotedVariantAttributesGroupBox.Name = "promotedVariantAttributesGroupBox";
            // 
            // lineUserControl3
            // 
            this.lineUserControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl3.Appearance.Font")));
            this.lineUserControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lineUserControl3, "lineUserControl3");
            this.lineUserControl3.Name = "lineUserControl3";
            this.lineUserControl3.TabStop = false;
            // 
            // promotedVariantAttributesControl
            // 
            this.promotedVariantAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedVariantAttributesControl.Appearance.Font")));
            this.promotedVariantAttributesControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.promotedVariantAttributesControl, "promotedVariantAttributesControl");
            this.promotedVariantAttributesControl.ItemToEdit = null;
            this.promotedVariantAttributesControl.Name = "promotedVariantAttributesControl";
            // 
            // PlannedTestCaseEditForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "PlannedTestCaseEditForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.plannedtestCaseEditForm_FormClosing);
            this.Load += new System.EventHandler(this.plannedtestCaseEditForm_Load);
            this.rtcSplitContainer1.Panel1.ResumeLayout(false);
            this.rtcSplitContainer1.Panel1.PerformLayout();
            this.rtcSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rtcSplitContainer1)).EndInit();
            this.rtcSplitContainer1.ResumeLayout(false);
            this.rtcSplitContainer2.Panel1.ResumeLayout(false);
            this.rtcSplitContainer2.Panel1.PerformLayout();
            this.rtcSplitContainer2.Panel2.ResumeLayout(false);
            this.rtcSplitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtcSplitContainer2)).EndInit();
            this.rtcSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.variantsInfoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseEditTabControl)).EndInit();
            this.plannedTestCaseEditTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tasksGroupBox)).EndInit();
            this.tasksGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).EndInit();
            this.promotedAttributesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.testCaseGroupBox)).EndInit();
            this.testCaseGroupBox.ResumeLayout(false);
            this.testCaseGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentPathTextBox.Properties)).EndInit();
            this.moreInformationTabPage.ResumeLayout(false);
            this.attachmentsTabPage.ResumeLayout(false);
            this.bugTrackerTabPage.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.promotedVariantAttributesGroupBox)).EndInit();
            this.promotedVariantAttributesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
        private SybeNix.Main.Attachments.AttachmentsControl attachmentsControl;
        private SybeNix.Main.Attributes.AttributesControl attributesControl;
        private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl descriptionControl;
        private System.Windows.Forms.PictureBox variantsInfoPictureBox;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl plannedTestCaseEditTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage moreInformationTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attachmentsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl tasksGroupBox;
        private System.Windows.Forms.SplitContainer rtcSplitContainer1;
        private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl prerequisitesDescriptionTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label4;
        private System.Windows.Forms.SplitContainer rtcSplitContainer2;
        private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl testStepsDescriptionTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label5;
        private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl expectedResultsDescriptionTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl promotedAttributesGroupBox;
        private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl2;
        private SybeNix.Main.Attributes.PromotedAttributesControl promotedAttributesControl;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl testCaseGroupBox;
        private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl1;
        private SybeNix.Main.TestUnitsAndCases.TestCases.HourMinuteDurationControl estimatedDurationControl;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit titleTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit parentPathTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl estimatedDurationLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SybeNix.Main.TestPlansAndRuns.PlannedTestUnits.PlannedTestCaseVariantsSelectControl variantsSelectControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage bugTrackerTabPage;
        private SybeNix.Main.BugTracker.MultipleBugTrackerItemControl bugTrackerItemsControl;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl promotedVariantAttributesGroupBox;
        private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl3;
        private SybeNix.Main.Attributes.PromotedAttributesControl promotedVariantAttributesControl;
    }
}
