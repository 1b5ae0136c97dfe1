namespace SybeNix.Main.Project.TestResults
{
    partial class TestResultEditForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestResultEditForm));
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.shortNameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.textBoxName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label10 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.imageControl = new SybeNix.Main.Helper.ImagePreviewUserControl();
            this.buttonImageSelect = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.textBoxTextColor = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.updateUITimer = new System.Windows.Forms.Timer(this.components);
            this.buttonConfigureTeamFoundationServer = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonConfigureBugTracker = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.checkEditIsSelectable = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.textBoxOrderPosition = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.buttonChartColorOptions = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.chartColorOptionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.buttonChartTextColorSelect = new DevExpress.XtraBars.BarButtonItem();
            this.buttonChartColorRed = new DevExpress.XtraBars.BarButtonItem();
            this.buttonChartColorYellow = new DevExpress.XtraBars.BarButtonItem();
            this.buttonChartColorGreen = new DevExpress.XtraBars.BarButtonItem();
            this.buttonChartColorOnlineTool = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonColorSelect = new DevExpress.XtraBars.BarButtonItem();
            this.buttonColorGreen = new DevExpress.XtraBars.BarButtonItem();
            this.buttonColorYellow = new DevExpress.XtraBars.BarButtonItem();
            this.buttonColorRed = new DevExpress.XtraBars.BarButtonItem();
            this.buttonTextColorOnlineTool = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSelectImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonPredefinedImage = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonColorOptions = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.textColorOptionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.textBoxChartColor = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.treeImageKeyComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.xtraTabPage4 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.smallImageOptionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.shortNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTextColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsSelectable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOrderPosition.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartColorOptionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorOptionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxChartColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeImageKeyComboBoxEdit.Properties)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smallImageOptionsPopupMenu)).BeginInit();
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
            // shortNameTextBox
            // 
            resources.ApplyResources(this.shortNameTextBox, "shortNameTextBox");
            this.shortNameTextBox.Bold = false;
            this.shortNameTextBox.Name = "shortNameTextBox";
            this.shortNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("shortNameTextBox.Properties.Appearance.Font")));
            this.shortNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.shortNameTextBox.Properties.NullValuePrompt = resources.GetString("shortNameTextBox.Properties.NullValuePrompt");
            this.shortNameTextBox.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Bold = false;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxName.Properties.Appearance.Font")));
            this.textBoxName.Properties.Appearance.Options.UseFont = true;
            this.textBoxName.Properties.NullValuePrompt = resources.GetString("textBoxName.Properties.NullValuePrompt");
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            // 
            // label10
            // 
            this.label10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label10.Appearance.Font")));
            this.label10.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // imageControl
            // 
            this.imageControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageControl.Appearance.Font")));
            this.imageControl.Appearance.Options.UseFont = true;
            this.imageControl.Image = null;
            resources.ApplyResources(this.imageControl, "imageControl");
            this.imageControl.Name = "imageControl";
            // 
            // buttonImageSelect
            // 
            this.buttonImageSelect.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImageSelect.Appearance.Font")));
            this.buttonImageSelect.Appearance.Options.UseFont = true;
            this.buttonImageSelect.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonImageSelect.DropDownControl = this.smallImageOptionsPopupMenu;
            this.buttonImageSelect.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageSelect.Image")));
            this.buttonImageSelect.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.buttonImageSelect, "buttonImageSelect");
            this.buttonImageSelect.Name = "buttonImageSelect";
            // 
            // textBoxTextColor
            // 
            this.textBoxTextColor.Bold = false;
            resources.ApplyResources(this.textBoxTextColor, "textBoxTextColor");
            this.textBoxTextColor.Name = "textBoxTextColor";
            this.textBoxTextColor.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxTextColor.Properties.Appearance.Font")));
            this.textBoxTextColor.Properties.Appearance.Options.UseFont = true;
            this.textBoxTextColor.Properties.NullValuePrompt = resources.GetString("textBoxTextColor.Properties.NullValuePrompt");
            this.textBoxTextColor.Properties.ReadOnly = true;
            this.textBoxTextColor.TextChanged += new System.EventHandler(this.textBoxColor_TextChanged);
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label7
            // 
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
            this.label7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // updateUITimer
            // 
            this.updateUITimer.Interval = 300;
            this.updateUITimer.Tick += new System.EventHandler(this.updateUITimer_Tick);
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
            // buttonConfigureBugTracker
            // 
            this.buttonConfigureBugTracker.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureBugTracker.Appearance.Font")));
            this.buttonConfigureBugTracker.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonConfigureBugTracker, "buttonConfigureBugTracker");
            this.buttonConfigureBugTracker.Name = "buttonConfigureBugTracker";
            this.buttonConfigureBugTracker.WantDrawFocusRectangle = true;
            this.buttonConfigureBugTracker.Click += new System.EventHandler(this.buttonConfigureBugTracker_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.xtraTabControl1);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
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
            this.xtraTabPage4,
            this.informationTabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.checkEditIsSelectable);
            this.xtraTabPage1.Controls.Add(this.textBoxOrderPosition);
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Controls.Add(this.shortNameTextBox);
            this.xtraTabPage1.Controls.Add(this.label6);
            this.xtraTabPage1.Controls.Add(this.textBoxName);
            this.xtraTabPage1.Controls.Add(this.label10);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // checkEditIsSelectable
            // 
            resources.ApplyResources(this.checkEditIsSelectable, "checkEditIsSelectable");
            this.checkEditIsSelectable.Name = "checkEditIsSelectable";
            this.checkEditIsSelectable.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditIsSelectable.Properties.Appearance.Font")));
            this.checkEditIsSelectable.Properties.Appearance.Options.UseFont = true;
            this.checkEditIsSelectable.Properties.AutoWidth = true;
            this.checkEditIsSelectable.Properties.Caption = resources.GetString("checkEditIsSelectable.Properties.Caption");
            // 
            // textBoxOrderPosition
            // 
            resources.ApplyResources(this.textBoxOrderPosition, "textBoxOrderPosition");
            this.textBoxOrderPosition.Name = "textBoxOrderPosition";
            this.textBoxOrderPosition.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxOrderPosition.Properties.Appearance.Font")));
            this.textBoxOrderPosition.Properties.Appearance.Options.UseFont = true;
            this.textBoxOrderPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxOrderPosition.Properties.IsFloatValue = false;
            this.textBoxOrderPosition.Properties.Mask.EditMask = resources.GetString("textBoxOrderPosition.Properties.Mask.EditMask");
            this.textBoxOrderPosition.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.textBoxOrderPosition.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.buttonChartColorOptions);
            this.xtraTabPage2.Controls.Add(this.buttonColorOptions);
            this.xtraTabPage2.Controls.Add(this.textBoxChartColor);
            this.xtraTabPage2.Controls.Add(this.myLabelControl1);
            this.xtraTabPage2.Controls.Add(this.textBoxTextColor);
            this.xtraTabPage2.Controls.Add(this.buttonImageSelect);
            this.xtraTabPage2.Controls.Add(this.label2);
            this.xtraTabPage2.Controls.Add(this.imageControl);
            this.xtraTabPage2.Controls.Add(this.label7);
            this.xtraTabPage2.Controls.Add(this.label3);
            this.xtraTabPage2.Controls.Add(this.treeImageKeyComboBoxEdit);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // buttonChartColorOptions
            // 
            this.buttonChartColorOptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonChartColorOptions.Appearance.Font")));
            this.buttonChartColorOptions.Appearance.Options.UseFont = true;
            this.buttonChartColorOptions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonChartColorOptions.DropDownControl = this.chartColorOptionsPopupMenu;
            this.buttonChartColorOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonChartColorOptions.Image")));
            this.buttonChartColorOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.buttonChartColorOptions, "buttonChartColorOptions");
            this.buttonChartColorOptions.Name = "buttonChartColorOptions";
            // 
            // chartColorOptionsPopupMenu
            // 
            this.chartColorOptionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonChartTextColorSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonChartColorRed, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonChartColorYellow),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonChartColorGreen),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonChartColorOnlineTool, true)});
            this.chartColorOptionsPopupMenu.Manager = this.barManager;
            this.chartColorOptionsPopupMenu.Name = "chartColorOptionsPopupMenu";
            this.chartColorOptionsPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.chartColorOptionsPopupMenu_BeforePopup);
            // 
            // buttonChartTextColorSelect
            // 
            resources.ApplyResources(this.buttonChartTextColorSelect, "buttonChartTextColorSelect");
            this.buttonChartTextColorSelect.Id = 4;
            this.buttonChartTextColorSelect.Name = "buttonChartTextColorSelect";
            this.buttonChartTextColorSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonChartTextColorSelect_ItemClick);
            // 
            // buttonChartColorRed
            // 
            resources.ApplyResources(this.buttonChartColorRed, "buttonChartColorRed");
            this.buttonChartColorRed.Id = 5;
            this.buttonChartColorRed.Name = "buttonChartColorRed";
            this.buttonChartColorRed.Tag = "D86243";
            this.buttonChartColorRed.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonChartColorRed_ItemClick);
            // 
            // buttonChartColorYellow
            // 
            resources.ApplyResources(this.buttonChartColorYellow, "buttonChartColorYellow");
            this.buttonChartColorYellow.Id = 6;
            this.buttonChartColorYellow.Name = "buttonChartColorYellow";
            this.buttonChartColorYellow.Tag = "FBD046";
            this.buttonChartColorYellow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonChartColorYellow_ItemClick);
            // 
            // buttonChartColorGreen
            // 
            resources.ApplyResources(this.buttonChartColorGreen, "buttonChartColorGreen");
            this.buttonChartColorGreen.Id = 7;
            this.buttonChartColorGreen.Name = "buttonChartColorGreen";
            this.buttonChartColorGreen.Tag = "A1C057";
            this.buttonChartColorGreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonChartColorGreen_ItemClick);
            // 
            // buttonChartColorOnlineTool
            // 
            resources.ApplyResources(this.buttonChartColorOnlineTool, "buttonChartColorOnlineTool");
            this.buttonChartColorOnlineTool.Id = 9;
            this.buttonChartColorOnlineTool.Name = "buttonChartColorOnlineTool";
            this.buttonChartColorOnlineTool.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonChartColorOnlineTool_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonColorSelect,
            this.buttonColorGreen,
            this.buttonColorYellow,
            this.buttonColorRed,
            this.buttonChartTextColorSelect,
            this.buttonChartColorRed,
            this.buttonChartColorYellow,
            this.buttonChartColorGreen,
            this.buttonTextColorOnlineTool,
            this.buttonChartColorOnlineTool,
            this.buttonSelectImage,
            this.buttonPredefinedImage,
            this.buttonNoImage,
            this.barButtonItem3});
            this.barManager.MaxItemId = 14;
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
            // buttonColorSelect
            // 
            resources.ApplyResources(this.buttonColorSelect, "buttonColorSelect");
            this.buttonColorSelect.Id = 0;
            this.buttonColorSelect.Name = "buttonColorSelect";
            this.buttonColorSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonColorSelect_ItemClick);
            // 
            // buttonColorGreen
            // 
            resources.ApplyResources(this.buttonColorGreen, "buttonColorGreen");
            this.buttonColorGreen.Id = 1;
            this.buttonColorGreen.Name = "buttonColorGreen";
            this.buttonColorGreen.Tag = "7f9b3c";
            this.buttonColorGreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonColorGreen_ItemClick);
            // 
            // buttonColorYellow
            // 
            resources.ApplyResources(this.buttonColorYellow, "buttonColorYellow");
            this.buttonColorYellow.Id = 2;
            this.buttonColorYellow.Name = "buttonColorYellow";
            this.buttonColorYellow.Tag = "e6b30e";
            this.buttonColorYellow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonColorYellow_ItemClick);
            // 
            // buttonColorRed
            // 
            resources.ApplyResources(this.buttonColorRed, "buttonColorRed");
            this.buttonColorRed.Id = 3;
            this.buttonColorRed.Name = "buttonColorRed";
            this.buttonColorRed.Tag = "c9573a";
            this.buttonColorRed.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonColorRed_ItemClick);
            // 
            // buttonTextColorOnlineTool
            // 
            resources.ApplyResources(this.buttonTextColorOnlineTool, "buttonTextColorOnlineTool");
            this.buttonTextColorOnlineTool.Id = 8;
            this.buttonTextColorOnlineTool.Name = "buttonTextColorOnlineTool";
            this.buttonTextColorOnlineTool.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonTextColorOnlineTool_ItemClick);
            // 
            // buttonSelectImage
            // 
            resources.ApplyResources(this.buttonSelectImage, "buttonSelectImage");
            this.buttonSelectImage.Id = 10;
            this.buttonSelectImage.Name = "buttonSelectImage";
            this.buttonSelectImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSelectImage_ItemClick);
            // 
            // buttonPredefinedImage
            // 
            resources.ApplyResources(this.buttonPredefinedImage, "buttonPredefinedImage");
            this.buttonPredefinedImage.Id = 11;
            this.buttonPredefinedImage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.buttonPredefinedImage.Name = "buttonPredefinedImage";
            this.buttonPredefinedImage.GetItemData += new System.EventHandler(this.buttonPredefinedImage_GetItemData);
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 13;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
            this.buttonNoImage.Id = 12;
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNoImage_ItemClick);
            // 
            // buttonColorOptions
            // 
            this.buttonColorOptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonColorOptions.Appearance.Font")));
            this.buttonColorOptions.Appearance.Options.UseFont = true;
            this.buttonColorOptions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonColorOptions.DropDownControl = this.textColorOptionsPopupMenu;
            this.buttonColorOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonColorOptions.Image")));
            this.buttonColorOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.buttonColorOptions, "buttonColorOptions");
            this.buttonColorOptions.MenuManager = this.barManager;
            this.buttonColorOptions.Name = "buttonColorOptions";
            // 
            // textColorOptionsPopupMenu
            // 
            this.textColorOptionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonColorSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonColorRed, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonColorYellow),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonColorGreen),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonTextColorOnlineTool, true)});
            this.textColorOptionsPopupMenu.Manager = this.barManager;
            this.textColorOptionsPopupMenu.Name = "textColorOptionsPopupMenu";
            this.textColorOptionsPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.textColorOptionsPopupMenu_BeforePopup);
            // 
            // textBoxChartColor
            // 
            this.textBoxChartColor.Bold = false;
            resources.ApplyResources(this.textBoxChartColor, "textBoxChartColor");
            this.textBoxChartColor.Name = "textBoxChartColor";
            this.textBoxChartColor.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxChartColor.Properties.Appearance.Font")));
            this.textBoxChartColor.Properties.Appearance.Options.UseFont = true;
            this.textBoxChartColor.Properties.NullValuePrompt = resources.GetString("textBoxChartColor.Properties.NullValuePrompt");
            this.textBoxChartColor.Properties.ReadOnly = true;
            this.textBoxChartColor.TextChanged += new System.EventHandler(this.textBoxColor_TextChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // treeImageKeyComboBoxEdit
            // 
            resources.ApplyResources(this.treeImageKeyComboBoxEdit, "treeImageKeyComboBoxEdit");
            this.treeImageKeyComboBoxEdit.Name = "treeImageKeyComboBoxEdit";
            this.treeImageKeyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("treeImageKeyComboBoxEdit.Properties.Buttons"))))});
            this.treeImageKeyComboBoxEdit.Properties.DropDownRows = 20;
            this.treeImageKeyComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.comboBoxTreeImageKey_SelectedIndexChanged);
            this.treeImageKeyComboBoxEdit.TextChanged += new System.EventHandler(this.textBoxColor_TextChanged);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.buttonConfigureBugTracker);
            this.xtraTabPage4.Controls.Add(this.buttonConfigureTeamFoundationServer);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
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
            // smallImageOptionsPopupMenu
            // 
            this.smallImageOptionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPredefinedImage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoImage, true)});
            this.smallImageOptionsPopupMenu.Manager = this.barManager;
            this.smallImageOptionsPopupMenu.Name = "smallImageOptionsPopupMenu";
            // 
            // TestResultEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestResultEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestResultEditForm_FormClosing);
            this.Load += new System.EventHandler(this.TestResultEditForm_Load);
            this.Shown += new System.EventHandler(this.TestResultEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.shortNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTextColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsSelectable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOrderPosition.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartColorOptionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorOptionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxChartColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeImageKeyComboBoxEdit.Properties)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smallImageOptionsPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxName;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxTextColor;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonImageSelect;
        private SybeNix.Main.Helper.ImagePreviewUserControl imageControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label7;
        private System.Windows.Forms.Timer updateUITimer;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureBugTracker;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit shortNameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label10;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureTeamFoundationServer;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage4;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
        private ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit textBoxOrderPosition;
        private DevExpress.XtraEditors.ImageComboBoxEdit treeImageKeyComboBoxEdit;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonColorOptions;
        private DevExpress.XtraBars.PopupMenu textColorOptionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonColorSelect;
        private DevExpress.XtraBars.BarButtonItem buttonColorGreen;
        private DevExpress.XtraBars.BarButtonItem buttonColorYellow;
        private DevExpress.XtraBars.BarButtonItem buttonColorRed;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxChartColor;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonChartColorOptions;
        private DevExpress.XtraBars.PopupMenu chartColorOptionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonChartTextColorSelect;
        private DevExpress.XtraBars.BarButtonItem buttonChartColorRed;
        private DevExpress.XtraBars.BarButtonItem buttonChartColorYellow;
        private DevExpress.XtraBars.BarButtonItem buttonChartColorGreen;
        private DevExpress.XtraBars.BarButtonItem buttonChartColorOnlineTool;
        private DevExpress.XtraBars.BarButtonItem buttonTextColorOnlineTool;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit checkEditIsSelectable;
        private DevExpress.XtraBars.PopupMenu smallImageOptionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonSelectImage;
        private DevExpress.XtraBars.BarSubItem buttonPredefinedImage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem buttonNoImage;
    }
}
