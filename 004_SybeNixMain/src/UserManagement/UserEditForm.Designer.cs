namespace SybeNix.Main.UserManagement
{
    using System.Collections.Generic;
    using DevExpress.XtraEditors.Repository;

    partial class UserEditForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditForm));
            DevExpress.Utils.SerializableAppearanceObject superToolTip1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.samNameTextBox = new ExtendedControlsLibrary.Skinning.CustomButtonEdit.MyButtonEdit();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.passwordRepeatTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.passwordTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.buttonEditUserProjectSettings = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.label10 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.nameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.emailTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.isActiveCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.allowImplicitWindowsUserLoginCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.isLdapCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.ldapConfigurationComboBoxEdit = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.categoryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.xtraTabPage3 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.userGroupsGrid = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.userGroupsListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage4 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.buttonConfigureBugTracker = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonConfigureTeamFoundationServer = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.samNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordRepeatTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowImplicitWindowsUserLoginCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isLdapCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ldapConfigurationComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsListView)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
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
            // samNameTextBox
            //
            resources.ApplyResources(this.samNameTextBox, "samNameTextBox");
            this.samNameTextBox.Bold = false;
            this.samNameTextBox.Name = "samNameTextBox";
            this.samNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("samNameTextBox.Properties.Appearance.Font")));
            this.samNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.samNameTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("samNameTextBox.Properties.Buttons"))), resources.GetString("samNameTextBox.Properties.Buttons1"), ((int)(resources.GetObject("samNameTextBox.Properties.Buttons2"))), ((bool)(resources.GetObject("samNameTextBox.Properties.Buttons3"))), ((bool)(resources.GetObject("samNameTextBox.Properties.Buttons4"))), ((bool)(resources.GetObject("samNameTextBox.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("samNameTextBox.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("samNameTextBox.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), superToolTip1, resources.GetString("samNameTextBox.Properties.Buttons8"), resources.GetObject("samNameTextBox.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("samNameTextBox.Properties.Buttons10"))), ((bool)(resources.GetObject("samNameTextBox.Properties.Buttons11"))))});
            this.samNameTextBox.Properties.NullValuePrompt = resources.GetString("samNameTextBox.Properties.NullValuePrompt");
            this.samNameTextBox.TextChanged += new System.EventHandler(this.samNameTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // passwordRepeatTextBox
            //
            resources.ApplyResources(this.passwordRepeatTextBox, "passwordRepeatTextBox");
            this.passwordRepeatTextBox.Bold = false;
            this.passwordRepeatTextBox.Name = "passwordRepeatTextBox";
            this.passwordRepeatTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("passwordRepeatTextBox.Properties.Appearance.Font")));
            this.passwordRepeatTextBox.Properties.Appearance.Options.UseFont = true;
            this.passwordRepeatTextBox.Properties.NullValuePrompt = resources.GetString("passwordRepeatTextBox.Properties.NullValuePrompt");
            this.passwordRepeatTextBox.Properties.PasswordChar = '●';
            this.passwordRepeatTextBox.TextChanged += new System.EventHandler(this.passwordRepeatTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // passwordTextBox
            //
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Bold = false;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("passwordTextBox.Properties.Appearance.Font")));
            this.passwordTextBox.Properties.Appearance.Options.UseFont = true;
            this.passwordTextBox.Properties.NullValuePrompt = resources.GetString("passwordTextBox.Properties.NullValuePrompt");
            this.passwordTextBox.Properties.PasswordChar = '●';
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // buttonEditUserProjectSettings
            //
            this.buttonEditUserProjectSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEditUserProjectSettings.Appearance.Font")));
            this.buttonEditUserProjectSettings.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonEditUserProjectSettings, "buttonEditUserProjectSettings");
            this.buttonEditUserProjectSettings.Name = "buttonEditUserProjectSettings";
            this.buttonEditUserProjectSettings.WantDrawFocusRectangle = true;
            this.buttonEditUserProjectSettings.Click += new System.EventHandler(this.buttonEditUserProjectSettings_Click);
            // 
            // label10
            // 
            this.label10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label10.Appearance.Font")));
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label11.Appearance.Font")));
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // nameTextBox
            //
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Bold = false;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.TextChanged += new System.EventHandler(this.emailTextBox_TextChanged);
            // 
            // emailTextBox
            //
            resources.ApplyResources(this.emailTextBox, "emailTextBox");
            this.emailTextBox.Bold = false;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("emailTextBox.Properties.Appearance.Font")));
            this.emailTextBox.Properties.Appearance.Options.UseFont = true;
            this.emailTextBox.Properties.NullValuePrompt = resources.GetString("emailTextBox.Properties.NullValuePrompt");
            this.emailTextBox.TextChanged += new System.EventHandler(this.emailTextBox_TextChanged);
            // 
            // isActiveCheckBox
            //
            resources.ApplyResources(this.isActiveCheckBox, "isActiveCheckBox");
            this.isActiveCheckBox.Name = "isActiveCheckBox";
            this.isActiveCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isActiveCheckBox.Properties.Appearance.Font")));
            this.isActiveCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isActiveCheckBox.Properties.AutoWidth = true;
            this.isActiveCheckBox.Properties.Caption = resources.GetString("isActiveCheckBox.Properties.Caption");
            this.isActiveCheckBox.CheckedChanged += new System.EventHandler(this.isActiveCheckBox_CheckedChanged);
            // 
            // allowImplicitWindowsUserLoginCheckBox
            // 
            resources.ApplyResources(this.allowImplicitWindowsUserLoginCheckBox, "allowImplicitWindowsUserLoginCheckBox");
            this.allowImplicitWindowsUserLoginCheckBox.Name = "allowImplicitWindowsUserLoginCheckBox";
            this.allowImplicitWindowsUserLoginCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("allowImplicitWindowsUserLoginCheckBox.Properties.Appearance.Font")));
            this.allowImplicitWindowsUserLoginCheckBox.Properties.Appearance.Options.UseFont = true;
            this.allowImplicitWindowsUserLoginCheckBox.Properties.AutoWidth = true;
            this.allowImplicitWindowsUserLoginCheckBox.Properties.Caption = resources.GetString("allowImplicitWindowsUserLoginCheckBox.Properties.Caption");
            this.allowImplicitWindowsUserLoginCheckBox.CheckedChanged += new System.EventHandler(this.isLdapCheckBox_CheckedChanged);
            // 
            // isLdapCheckBox
            //
            resources.ApplyResources(this.isLdapCheckBox, "isLdapCheckBox");
            this.isLdapCheckBox.Name = "isLdapCheckBox";
            this.isLdapCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isLdapCheckBox.Properties.Appearance.Font")));
            this.isLdapCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isLdapCheckBox.Properties.AutoWidth = true;
            this.isLdapCheckBox.Properties.Caption = resources.GetString("isLdapCheckBox.Properties.Caption");
            this.isLdapCheckBox.CheckedChanged += new System.EventHandler(this.isLdapCheckBox_CheckedChanged);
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
            // buttonCancel
            //
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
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
                this.xtraTabPage3,
                this.xtraTabPage4,
                this.attributesTabPage,
                this.informationTabPage});
            // 
            // xtraTabPage1
            //
            this.xtraTabPage1.Controls.Add(this.samNameTextBox);
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Controls.Add(this.passwordTextBox);
            this.xtraTabPage1.Controls.Add(this.label3);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Controls.Add(this.passwordRepeatTextBox);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            //
            // tabPage2
            //
            this.xtraTabPage2.Controls.Add(this.lineUserControl1);
            this.xtraTabPage2.Controls.Add(this.ldapConfigurationComboBoxEdit);
            this.xtraTabPage2.Controls.Add(this.categoryComboBox);
            this.xtraTabPage2.Controls.Add(this.buttonEditUserProjectSettings);
            this.xtraTabPage2.Controls.Add(this.isActiveCheckBox);
            this.xtraTabPage2.Controls.Add(this.allowImplicitWindowsUserLoginCheckBox);
            this.xtraTabPage2.Controls.Add(this.label10);
            this.xtraTabPage2.Controls.Add(this.isLdapCheckBox);
            this.xtraTabPage2.Controls.Add(this.label11);
            this.xtraTabPage2.Controls.Add(this.nameTextBox);
            this.xtraTabPage2.Controls.Add(this.label4);
            this.xtraTabPage2.Controls.Add(this.emailTextBox);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // lineUserControl1
            //
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl1.Appearance.Font")));
            this.lineUserControl1.Appearance.Options.UseFont = true;
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.TabStop = false;
            // 
            // ldapConfigurationComboBoxEdit
            //
            resources.ApplyResources(this.ldapConfigurationComboBoxEdit, "ldapConfigurationComboBoxEdit");
            this.ldapConfigurationComboBoxEdit.Name = "ldapConfigurationComboBoxEdit";
            this.ldapConfigurationComboBoxEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.Appearance.Font")));
            this.ldapConfigurationComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.ldapConfigurationComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.Buttons"))))});
            this.ldapConfigurationComboBoxEdit.Properties.DropDownRows = 20;
            this.ldapConfigurationComboBoxEdit.Properties.NullValuePrompt = resources.GetString("ldapConfigurationComboBoxEdit.Properties.NullValuePrompt");
            this.ldapConfigurationComboBoxEdit.Properties.ReadOnly = true;
            this.ldapConfigurationComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // categoryComboBox
            //
            resources.ApplyResources(this.categoryComboBox, "categoryComboBox");
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("categoryComboBox.Properties.Appearance.Font")));
            this.categoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.categoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("categoryComboBox.Properties.Buttons"))))});
            this.categoryComboBox.Properties.DropDownRows = 20;
            this.categoryComboBox.Properties.NullValuePrompt = resources.GetString("categoryComboBox.Properties.NullValuePrompt");
            //
            // xtraTabPage3
            //
            this.xtraTabPage3.Controls.Add(this.userGroupsGrid);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // userGroupsGrid
            // 
            resources.ApplyResources(this.userGroupsGrid, "userGroupsGrid");
            this.userGroupsGrid.MainView = this.userGroupsListView;
            this.userGroupsGrid.Name = "userGroupsGrid";
            this.userGroupsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.userGroupsListView});
            //
            // userGroupsListView
            //
            this.userGroupsListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn7,
            this.gridColumn8,
});
            resources.ApplyResources(this.userGroupsListView, "userGroupsListView");
            this.userGroupsListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.userGroupsListView.GridControl = this.userGroupsGrid;
            this.userGroupsListView.GroupCount = 1;
            this.userGroupsListView.Name = "userGroupsListView";
            this.userGroupsListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.userGroupsListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.userGroupsListView.OptionsBehavior.Editable = false;
            this.userGroupsListView.OptionsCustomization.AllowFilter = false;
            this.userGroupsListView.OptionsCustomization.AllowGroup = false;
            this.userGroupsListView.OptionsDetail.EnableMasterViewMode = false;
            this.userGroupsListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.userGroupsListView.OptionsSelection.MultiSelect = true;
            this.userGroupsListView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.userGroupsListView.OptionsView.ShowGroupPanel = false;
            this.userGroupsListView.OptionsView.ShowIndicator = false;
            this.userGroupsListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn11, DevExpress.Data.ColumnSortOrder.Ascending)});
            //
            // gridColumn11
            //
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "UICategoryName";
            this.gridColumn11.Name = "gridColumn11";
            //
            // gridColumn7
            //
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "Name";
            this.gridColumn7.Name = "gridColumn7";
            //
            // gridColumn8
            //
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "RoleName";
            this.gridColumn8.Name = "gridColumn8";
            //
            // xtraTabPage4
            //
            this.xtraTabPage4.Controls.Add(this.buttonConfigureBugTracker);
            this.xtraTabPage4.Controls.Add(this.buttonConfigureTeamFoundationServer);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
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
            this.buttonMenuLink
});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            //
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            //
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            //
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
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
            // UserEditForm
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
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserEditForm_FormClosing);
            this.Load += new System.EventHandler(this.UserEditForm_Load);
            this.Shown += new System.EventHandler(this.userEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.samNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordRepeatTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowImplicitWindowsUserLoginCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isLdapCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ldapConfigurationComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsListView)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit isActiveCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit passwordRepeatTextBox;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit passwordTextBox;
        private ExtendedControlsLibrary.Skinning.CustomButtonEdit.MyButtonEdit samNameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit isLdapCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label4;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit emailTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label10;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label11;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit allowImplicitWindowsUserLoginCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEditUserProjectSettings;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit categoryComboBox;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureBugTracker;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureTeamFoundationServer;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl userGroupsGrid;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView userGroupsListView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit ldapConfigurationComboBoxEdit;
        private SybeNix.Main.Attributes.AttributesControl attributesControl;
        private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl1;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage3;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage4;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;

    }
}
