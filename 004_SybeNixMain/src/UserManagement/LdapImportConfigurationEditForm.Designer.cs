namespace SybeNix.Main.UserManagement
{
    using System.Windows.Forms;


    /// <summary>
    /// This class represents the form for importing LDAPs users and groups.
    /// </summary>
    public partial class LdapImportConfigurationEditForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LdapImportConfigurationEditForm));
            this.radioButtonExcludeGroups = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonIncludeGroups = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonCheckNoneGroups = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCheckAllGroups = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.radioButtonAllGroups = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonAllUsers = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonCheckNoneUsers = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCheckAllUsers = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.radioButtonExcludeUsers = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonIncludeUsers = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.label5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.nameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.buttonFillTree = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.ldapPasswordTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.ldapUserNameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.ldapBaseDNTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.ldapServerTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.connectUsersWithGroupsCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.disconnectUsersFromNonMemberGroupsCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.deactivateNotFoundUsersCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.ldapImportTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.ldapSettingsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.useADImpersonationCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.authenticationTypeComboBoxEdit = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyCheckedComboBoxEdit();
            this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lineUserControl3 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.labelControl21 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.ldapDirectoryTypeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.adImpersonationDomainTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.ldapPortTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.ldapAdditionalGroupDNTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.ldapAdditionalUserDNTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.ldapSchemaSettingsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.userMembershipLookupKindComboBoxEdit = new SybeNix.Main.Helper.ExtendedControl.EnumComboBox();
            this.lineUserControl4 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.lineUserControl2 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.labelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl22 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.groupObjectFilterTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.pictureEdit18 = new DevExpress.XtraEditors.PictureEdit();
            this.userObjectFilterTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.pictureEdit9 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit22 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit20 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit21 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit19 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit17 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit15 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit13 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit11 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit16 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit14 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit12 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit10 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit8 = new DevExpress.XtraEditors.PictureEdit();
            this.userMembershipAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.groupDescriptionAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.groupMembersAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.groupNameAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl19 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl17 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl18 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.groupObjectClassTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl16 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.userEMailAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl15 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.userLastNameAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl12 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl10 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.userNameRdnAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.userPasswordAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.userDisplayNameAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl13 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.userFirstNameAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl9 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.userNameAttributeTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.userObjectClassTextExit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.ldapGroupsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.groupsSelectedCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.groupsListView = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            this.buttonCheckInvertGroups = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectAllImportedUserGroups = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.ldapUsersTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.buttonSelectAllImportedUsers = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.usersSelectedCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.usersListView = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            this.buttonCheckInvertUsers = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.importOptionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.lineUserControl5 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.groupCategoryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl23 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.userCategoryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.label11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.advancedSettingsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.defaultForNewUserIsActiveCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl24 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.lineUserControl6 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.labelControl20 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.pagedResultsCountSpinEdit = new ExtendedControlsLibrary.Skinning.CustomSpinEdit.MySpinEdit();
            this.usePagesResultsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapPasswordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapUserNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapBaseDNTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapServerTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectUsersWithGroupsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.disconnectUsersFromNonMemberGroupsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deactivateNotFoundUsersCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ldapImportTabControl)).BeginInit();
            this.ldapImportTabControl.SuspendLayout();
            this.ldapSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.useADImpersonationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authenticationTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapDirectoryTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adImpersonationDomainTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapPortTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapAdditionalGroupDNTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapAdditionalUserDNTextBox.Properties)).BeginInit();
            this.ldapSchemaSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupObjectFilterTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userObjectFilterTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMembershipAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDescriptionAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMembersAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNameAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupObjectClassTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEMailAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLastNameAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameRdnAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPasswordAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDisplayNameAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFirstNameAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userObjectClassTextExit.Properties)).BeginInit();
            this.ldapGroupsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsListView)).BeginInit();
            this.ldapUsersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usersListView)).BeginInit();
            this.importOptionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCategoryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCategoryComboBox.Properties)).BeginInit();
            this.advancedSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultForNewUserIsActiveCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagedResultsCountSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usePagesResultsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonExcludeGroups
            // 
            resources.ApplyResources(this.radioButtonExcludeGroups, "radioButtonExcludeGroups");
            this.radioButtonExcludeGroups.Name = "radioButtonExcludeGroups";
            this.radioButtonExcludeGroups.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonExcludeGroups.Properties.Appearance.Font")));
            this.radioButtonExcludeGroups.Properties.Appearance.Options.UseFont = true;
            this.radioButtonExcludeGroups.Properties.AutoWidth = true;
            this.radioButtonExcludeGroups.Properties.Caption = resources.GetString("radioButtonExcludeGroups.Properties.Caption");
            this.radioButtonExcludeGroups.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.Default)));
            this.radioButtonExcludeGroups.Properties.RadioGroupIndex = 1;
            this.radioButtonExcludeGroups.TabStop = false;
            this.radioButtonExcludeGroups.CheckedChanged += new System.EventHandler(this.radioButtonExcludeGroups_CheckedChanged);
            // 
            // radioButtonIncludeGroups
            // 
            resources.ApplyResources(this.radioButtonIncludeGroups, "radioButtonIncludeGroups");
            this.radioButtonIncludeGroups.Name = "radioButtonIncludeGroups";
            this.radioButtonIncludeGroups.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonIncludeGroups.Properties.Appearance.Font")));
            this.radioButtonIncludeGroups.Properties.Appearance.Options.UseFont = true;
            this.radioButtonIncludeGroups.Properties.AutoWidth = true;
            this.radioButtonIncludeGroups.Properties.Caption = resources.GetString("radioButtonIncludeGroups.Properties.Caption");
            this.radioButtonIncludeGroups.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.Default)));
            this.radioButtonIncludeGroups.Properties.RadioGroupIndex = 1;
            this.radioButtonIncludeGroups.TabStop = false;
            this.radioButtonIncludeGroups.CheckedChanged += new System.EventHandler(this.radioButtonDiscreteGroups_CheckedChanged);
            // 
            // buttonCheckNoneGroups
            // 
            resources.ApplyResources(this.buttonCheckNoneGroups, "buttonCheckNoneGroups");
            this.buttonCheckNoneGroups.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCheckNoneGroups.Appearance.Font")));
            this.buttonCheckNoneGroups.Appearance.Options.UseFont = true;
            this.buttonCheckNoneGroups.Name = "buttonCheckNoneGroups";
            this.buttonCheckNoneGroups.WantDrawFocusRectangle = true;
            this.buttonCheckNoneGroups.Click += new System.EventHandler(this.buttonCheckNoneGroups_Click);
            // 
            // buttonCheckAllGroups
            // 
            resources.ApplyResources(this.buttonCheckAllGroups, "buttonCheckAllGroups");
            this.buttonCheckAllGroups.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCheckAllGroups.Appearance.Font")));
            this.buttonCheckAllGroups.Appearance.Options.UseFont = true;
            this.buttonCheckAllGroups.Name = "buttonCheckAllGroups";
            this.buttonCheckAllGroups.WantDrawFocusRectangle = true;
            this.buttonCheckAllGroups.Click += new System.EventHandler(this.buttonCheckAllGroups_Click);
            // 
            // radioButtonAllGroups
            // 
            resources.ApplyResources(this.radioButtonAllGroups, "radioButtonAllGroups");
            this.radioButtonAllGroups.Name = "radioButtonAllGroups";
            this.radioButtonAllGroups.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonAllGroups.Properties.Appearance.Font")));
            this.radioButtonAllGroups.Properties.Appearance.Options.UseFont = true;
            this.radioButtonAllGroups.Properties.AutoWidth = true;
            this.radioButtonAllGroups.Properties.Caption = resources.GetString("radioButtonAllGroups.Properties.Caption");
            this.radioButtonAllGroups.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.Default)));
            this.radioButtonAllGroups.Properties.RadioGroupIndex = 1;
            this.radioButtonAllGroups.TabStop = false;
            this.radioButtonAllGroups.CheckedChanged += new System.EventHandler(this.radioButtonAllGroups_CheckedChanged);
            // 
            // radioButtonAllUsers
            // 
            resources.ApplyResources(this.radioButtonAllUsers, "radioButtonAllUsers");
            this.radioButtonAllUsers.Name = "radioButtonAllUsers";
            this.radioButtonAllUsers.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonAllUsers.Properties.Appearance.Font")));
            this.radioButtonAllUsers.Properties.Appearance.Options.UseFont = true;
            this.radioButtonAllUsers.Properties.AutoWidth = true;
            this.radioButtonAllUsers.Properties.Caption = resources.GetString("radioButtonAllUsers.Properties.Caption");
            this.radioButtonAllUsers.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.Default)));
            this.radioButtonAllUsers.Properties.RadioGroupIndex = 2;
            this.radioButtonAllUsers.TabStop = false;
            this.radioButtonAllUsers.CheckedChanged += new System.EventHandler(this.radioButtonAllUsers_CheckedChanged);
            // 
            // buttonCheckNoneUsers
            // 
            resources.ApplyResources(this.buttonCheckNoneUsers, "buttonCheckNoneUsers");
            this.buttonCheckNoneUsers.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCheckNoneUsers.Appearance.Font")));
            this.buttonCheckNoneUsers.Appearance.Options.UseFont = true;
            this.buttonCheckNoneUsers.Name = "buttonCheckNoneUsers";
            this.buttonCheckNoneUsers.WantDrawFocusRectangle = true;
            this.buttonCheckNoneUsers.Click += new System.EventHandler(this.buttonCheckNoneUsers_Click);
            // 
            // buttonCheckAllUsers
            // 
            resources.ApplyResources(this.buttonCheckAllUsers, "buttonCheckAllUsers");
            this.buttonCheckAllUsers.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCheckAllUsers.Appearance.Font")));
            this.buttonCheckAllUsers.Appearance.Options.UseFont = true;
            this.buttonCheckAllUsers.Name = "buttonCheckAllUsers";
            this.buttonCheckAllUsers.WantDrawFocusRectangle = true;
            this.buttonCheckAllUsers.Click += new System.EventHandler(this.buttonCheckAllUsers_Click);
            // 
            // radioButtonExcludeUsers
            // 
            resources.ApplyResources(this.radioButtonExcludeUsers, "radioButtonExcludeUsers");
            this.radioButtonExcludeUsers.Name = "radioButtonExcludeUsers";
            this.radioButtonExcludeUsers.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonExcludeUsers.Properties.Appearance.Font")));
            this.radioButtonExcludeUsers.Properties.Appearance.Options.UseFont = true;
            this.radioButtonExcludeUsers.Properties.AutoWidth = true;
            this.radioButtonExcludeUsers.Properties.Caption = resources.GetString("radioButtonExcludeUsers.Properties.Caption");
            this.radioButtonExcludeUsers.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.Default)));
            this.radioButtonExcludeUsers.Properties.RadioGroupIndex = 2;
            this.radioButtonExcludeUsers.TabStop = false;
            this.radioButtonExcludeUsers.CheckedChanged += new System.EventHandler(this.radioButtonExcludeUsers_CheckedChanged);
            // 
            // radioButtonIncludeUsers
            // 
            resources.ApplyResources(this.radioButtonIncludeUsers, "radioButtonIncludeUsers");
            this.radioButtonIncludeUsers.Name = "radioButtonIncludeUsers";
            this.radioButtonIncludeUsers.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonIncludeUsers.Properties.Appearance.Font")));
            this.radioButtonIncludeUsers.Properties.Appearance.Options.UseFont = true;
            this.radioButtonIncludeUsers.Properties.AutoWidth = true;
            this.radioButtonIncludeUsers.Properties.Caption = resources.GetString("radioButtonIncludeUsers.Properties.Caption");
            this.radioButtonIncludeUsers.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.Default)));
            this.radioButtonIncludeUsers.Properties.RadioGroupIndex = 2;
            this.radioButtonIncludeUsers.TabStop = false;
            this.radioButtonIncludeUsers.CheckedChanged += new System.EventHandler(this.radioButtonDiscreteUsers_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Bold = false;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // buttonFillTree
            // 
            resources.ApplyResources(this.buttonFillTree, "buttonFillTree");
            this.buttonFillTree.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFillTree.Appearance.Font")));
            this.buttonFillTree.Appearance.Options.UseFont = true;
            this.buttonFillTree.Name = "buttonFillTree";
            this.buttonFillTree.WantDrawFocusRectangle = true;
            this.buttonFillTree.Click += new System.EventHandler(this.buttonFillTree_Click);
            // 
            // ldapPasswordTextBox
            // 
            this.ldapPasswordTextBox.Bold = false;
            resources.ApplyResources(this.ldapPasswordTextBox, "ldapPasswordTextBox");
            this.ldapPasswordTextBox.Name = "ldapPasswordTextBox";
            this.ldapPasswordTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapPasswordTextBox.Properties.Appearance.Font")));
            this.ldapPasswordTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapPasswordTextBox.Properties.NullValuePrompt = resources.GetString("ldapPasswordTextBox.Properties.NullValuePrompt");
            this.ldapPasswordTextBox.Properties.PasswordChar = '●';
            this.ldapPasswordTextBox.TextChanged += new System.EventHandler(this.ldapPasswordTextBox_TextChanged);
            // 
            // ldapUserNameTextBox
            // 
            this.ldapUserNameTextBox.Bold = false;
            resources.ApplyResources(this.ldapUserNameTextBox, "ldapUserNameTextBox");
            this.ldapUserNameTextBox.Name = "ldapUserNameTextBox";
            this.ldapUserNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapUserNameTextBox.Properties.Appearance.Font")));
            this.ldapUserNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapUserNameTextBox.Properties.NullValuePrompt = resources.GetString("ldapUserNameTextBox.Properties.NullValuePrompt");
            this.ldapUserNameTextBox.TextChanged += new System.EventHandler(this.ldapUserNameTextBox_TextChanged);
            // 
            // ldapBaseDNTextBox
            // 
            resources.ApplyResources(this.ldapBaseDNTextBox, "ldapBaseDNTextBox");
            this.ldapBaseDNTextBox.Bold = false;
            this.ldapBaseDNTextBox.Name = "ldapBaseDNTextBox";
            this.ldapBaseDNTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapBaseDNTextBox.Properties.Appearance.Font")));
            this.ldapBaseDNTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapBaseDNTextBox.Properties.NullValuePrompt = resources.GetString("ldapBaseDNTextBox.Properties.NullValuePrompt");
            this.ldapBaseDNTextBox.TextChanged += new System.EventHandler(this.ldapBaseDNTextBox_TextChanged);
            // 
            // ldapServerTextBox
            // 
            this.ldapServerTextBox.Bold = false;
            resources.ApplyResources(this.ldapServerTextBox, "ldapServerTextBox");
            this.ldapServerTextBox.Name = "ldapServerTextBox";
            this.ldapServerTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapServerTextBox.Properties.Appearance.Font")));
            this.ldapServerTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapServerTextBox.Properties.NullValuePrompt = resources.GetString("ldapServerTextBox.Properties.NullValuePrompt");
            this.ldapServerTextBox.TextChanged += new System.EventHandler(this.ldapServerTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // connectUsersWithGroupsCheckBox
            // 
            resources.ApplyResources(this.connectUsersWithGroupsCheckBox, "connectUsersWithGroupsCheckBox");
            this.connectUsersWithGroupsCheckBox.Name = "connectUsersWithGroupsCheckBox";
            this.connectUsersWithGroupsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("connectUsersWithGroupsCheckBox.Properties.Appearance.Font")));
            this.connectUsersWithGroupsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.connectUsersWithGroupsCheckBox.Properties.AutoWidth = true;
            this.connectUsersWithGroupsCheckBox.Properties.Caption = resources.GetString("connectUsersWithGroupsCheckBox.Properties.Caption");
            // 
            // disconnectUsersFromNonMemberGroupsCheckBox
            // 
            resources.ApplyResources(this.disconnectUsersFromNonMemberGroupsCheckBox, "disconnectUsersFromNonMemberGroupsCheckBox");
            this.disconnectUsersFromNonMemberGroupsCheckBox.Name = "disconnectUsersFromNonMemberGroupsCheckBox";
            this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("disconnectUsersFromNonMemberGroupsCheckBox.Properties.Appearance.Font")));
            this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.AutoWidth = true;
            this.disconnectUsersFromNonMemberGroupsCheckBox.Properties.Caption = resources.GetString("disconnectUsersFromNonMemberGroupsCheckBox.Properties.Caption");
            // 
            // deactivateNotFoundUsersCheckBox
            // 
            resources.ApplyResources(this.deactivateNotFoundUsersCheckBox, "deactivateNotFoundUsersCheckBox");
            this.deactivateNotFoundUsersCheckBox.Name = "deactivateNotFoundUsersCheckBox";
            this.deactivateNotFoundUsersCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("deactivateNotFoundUsersCheckBox.Properties.Appearance.Font")));
            this.deactivateNotFoundUsersCheckBox.Properties.Appearance.Options.UseFont = true;
            this.deactivateNotFoundUsersCheckBox.Properties.AutoWidth = true;
            this.deactivateNotFoundUsersCheckBox.Properties.Caption = resources.GetString("deactivateNotFoundUsersCheckBox.Properties.Caption");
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
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.ldapImportTabControl);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // ldapImportTabControl
            // 
            resources.ApplyResources(this.ldapImportTabControl, "ldapImportTabControl");
            this.ldapImportTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("ldapImportTabControl.AppearancePage.Header.Font")));
            this.ldapImportTabControl.AppearancePage.Header.Options.UseFont = true;
            this.ldapImportTabControl.Name = "ldapImportTabControl";
            this.ldapImportTabControl.SelectedTabPage = this.ldapSettingsTabPage;
            this.ldapImportTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ldapSettingsTabPage,
            this.ldapSchemaSettingsTabPage,
            this.ldapGroupsTabPage,
            this.ldapUsersTabPage,
            this.importOptionsTabPage,
            this.advancedSettingsTabPage});
            // 
            // ldapSettingsTabPage
            // 
            this.ldapSettingsTabPage.Controls.Add(this.useADImpersonationCheckEdit);
            this.ldapSettingsTabPage.Controls.Add(this.authenticationTypeComboBoxEdit);
            this.ldapSettingsTabPage.Controls.Add(this.lineUserControl1);
            this.ldapSettingsTabPage.Controls.Add(this.pictureEdit7);
            this.ldapSettingsTabPage.Controls.Add(this.pictureEdit6);
            this.ldapSettingsTabPage.Controls.Add(this.pictureEdit5);
            this.ldapSettingsTabPage.Controls.Add(this.pictureEdit4);
            this.ldapSettingsTabPage.Controls.Add(this.pictureEdit3);
            this.ldapSettingsTabPage.Controls.Add(this.pictureEdit2);
            this.ldapSettingsTabPage.Controls.Add(this.pictureEdit1);
            this.ldapSettingsTabPage.Controls.Add(this.lineUserControl3);
            this.ldapSettingsTabPage.Controls.Add(this.labelControl21);
            this.ldapSettingsTabPage.Controls.Add(this.ldapDirectoryTypeComboBox);
            this.ldapSettingsTabPage.Controls.Add(this.labelControl2);
            this.ldapSettingsTabPage.Controls.Add(this.label5);
            this.ldapSettingsTabPage.Controls.Add(this.buttonFillTree);
            this.ldapSettingsTabPage.Controls.Add(this.nameTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.adImpersonationDomainTextEdit);
            this.ldapSettingsTabPage.Controls.Add(this.ldapPasswordTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.ldapPortTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.ldapServerTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.labelControl1);
            this.ldapSettingsTabPage.Controls.Add(this.ldapUserNameTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.label1);
            this.ldapSettingsTabPage.Controls.Add(this.ldapAdditionalGroupDNTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.labelControl4);
            this.ldapSettingsTabPage.Controls.Add(this.ldapAdditionalUserDNTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.labelControl3);
            this.ldapSettingsTabPage.Controls.Add(this.ldapBaseDNTextBox);
            this.ldapSettingsTabPage.Controls.Add(this.label2);
            this.ldapSettingsTabPage.Controls.Add(this.label3);
            this.ldapSettingsTabPage.Controls.Add(this.label4);
            this.ldapSettingsTabPage.Name = "ldapSettingsTabPage";
            resources.ApplyResources(this.ldapSettingsTabPage, "ldapSettingsTabPage");
            // 
            // useADImpersonationCheckEdit
            // 
            resources.ApplyResources(this.useADImpersonationCheckEdit, "useADImpersonationCheckEdit");
            this.useADImpersonationCheckEdit.Name = "useADImpersonationCheckEdit";
            this.useADImpersonationCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useADImpersonationCheckEdit.Properties.Appearance.Font")));
            this.useADImpersonationCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.useADImpersonationCheckEdit.Properties.AutoWidth = true;
            this.useADImpersonationCheckEdit.Properties.Caption = resources.GetString("useADImpersonationCheckEdit.Properties.Caption");
            this.useADImpersonationCheckEdit.CheckedChanged += new System.EventHandler(this.useADImpersonationCheckEdit_CheckedChanged);
            // 
            // authenticationTypeComboBoxEdit
            // 
            resources.ApplyResources(this.authenticationTypeComboBoxEdit, "authenticationTypeComboBoxEdit");
            this.authenticationTypeComboBoxEdit.Name = "authenticationTypeComboBoxEdit";
            this.authenticationTypeComboBoxEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("authenticationTypeComboBoxEdit.Properties.Appearance.Font")));
            this.authenticationTypeComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.authenticationTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("authenticationTypeComboBoxEdit.Properties.Buttons"))))});
            this.authenticationTypeComboBoxEdit.Properties.DropDownRows = 15;
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl1.Appearance.Font")));
            this.lineUserControl1.Appearance.Options.UseFont = true;
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.TabStop = false;
            // 
            // pictureEdit7
            // 
            resources.ApplyResources(this.pictureEdit7, "pictureEdit7");
            this.pictureEdit7.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureEdit7.Name = "pictureEdit7";
            this.pictureEdit7.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit7.Properties.Appearance.BackColor")));
            this.pictureEdit7.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit6
            // 
            resources.ApplyResources(this.pictureEdit6, "pictureEdit6");
            this.pictureEdit6.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit6.Properties.Appearance.BackColor")));
            this.pictureEdit6.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit5
            // 
            resources.ApplyResources(this.pictureEdit5, "pictureEdit5");
            this.pictureEdit5.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit5.Properties.Appearance.BackColor")));
            this.pictureEdit5.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit4
            // 
            this.pictureEdit4.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit4, "pictureEdit4");
            this.pictureEdit4.Name = "pictureEdit4";
            this.pictureEdit4.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit4.Properties.Appearance.BackColor")));
            this.pictureEdit4.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit3, "pictureEdit3");
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit3.Properties.Appearance.BackColor")));
            this.pictureEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit2.Properties.Appearance.BackColor")));
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // lineUserControl3
            // 
            resources.ApplyResources(this.lineUserControl3, "lineUserControl3");
            this.lineUserControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl3.Appearance.Font")));
            this.lineUserControl3.Appearance.Options.UseFont = true;
            this.lineUserControl3.Name = "lineUserControl3";
            this.lineUserControl3.TabStop = false;
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl21.Appearance.Font")));
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // ldapDirectoryTypeComboBox
            // 
            resources.ApplyResources(this.ldapDirectoryTypeComboBox, "ldapDirectoryTypeComboBox");
            this.ldapDirectoryTypeComboBox.Name = "ldapDirectoryTypeComboBox";
            this.ldapDirectoryTypeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapDirectoryTypeComboBox.Properties.Appearance.Font")));
            this.ldapDirectoryTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.ldapDirectoryTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ldapDirectoryTypeComboBox.Properties.Buttons"))))});
            this.ldapDirectoryTypeComboBox.Properties.DropDownRows = 20;
            this.ldapDirectoryTypeComboBox.Properties.NullValuePrompt = resources.GetString("ldapDirectoryTypeComboBox.Properties.NullValuePrompt");
            this.ldapDirectoryTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ldapDirectoryTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.ldapDirectoryTypeComboBox_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // adImpersonationDomainTextEdit
            // 
            this.adImpersonationDomainTextEdit.Bold = false;
            resources.ApplyResources(this.adImpersonationDomainTextEdit, "adImpersonationDomainTextEdit");
            this.adImpersonationDomainTextEdit.Name = "adImpersonationDomainTextEdit";
            this.adImpersonationDomainTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("adImpersonationDomainTextEdit.Properties.Appearance.Font")));
            this.adImpersonationDomainTextEdit.Properties.Appearance.Options.UseFont = true;
            this.adImpersonationDomainTextEdit.Properties.NullValuePrompt = resources.GetString("adImpersonationDomainTextEdit.Properties.NullValuePrompt");
            this.adImpersonationDomainTextEdit.EditValueChanged += new System.EventHandler(this.adImpersonationDomainTextEdit_EditValueChanged);
            this.adImpersonationDomainTextEdit.TextChanged += new System.EventHandler(this.ldapPasswordTextBox_TextChanged);
            // 
            // ldapPortTextBox
            // 
            this.ldapPortTextBox.Bold = false;
            resources.ApplyResources(this.ldapPortTextBox, "ldapPortTextBox");
            this.ldapPortTextBox.Name = "ldapPortTextBox";
            this.ldapPortTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapPortTextBox.Properties.Appearance.Font")));
            this.ldapPortTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapPortTextBox.Properties.MaxLength = 5;
            this.ldapPortTextBox.Properties.NullValuePrompt = resources.GetString("ldapPortTextBox.Properties.NullValuePrompt");
            this.ldapPortTextBox.TextChanged += new System.EventHandler(this.ldapServerTextBox_TextChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ldapAdditionalGroupDNTextBox
            // 
            resources.ApplyResources(this.ldapAdditionalGroupDNTextBox, "ldapAdditionalGroupDNTextBox");
            this.ldapAdditionalGroupDNTextBox.Bold = false;
            this.ldapAdditionalGroupDNTextBox.Name = "ldapAdditionalGroupDNTextBox";
            this.ldapAdditionalGroupDNTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapAdditionalGroupDNTextBox.Properties.Appearance.Font")));
            this.ldapAdditionalGroupDNTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapAdditionalGroupDNTextBox.Properties.NullValuePrompt = resources.GetString("ldapAdditionalGroupDNTextBox.Properties.NullValuePrompt");
            this.ldapAdditionalGroupDNTextBox.TextChanged += new System.EventHandler(this.ldapBaseDNTextBox_TextChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // ldapAdditionalUserDNTextBox
            // 
            resources.ApplyResources(this.ldapAdditionalUserDNTextBox, "ldapAdditionalUserDNTextBox");
            this.ldapAdditionalUserDNTextBox.Bold = false;
            this.ldapAdditionalUserDNTextBox.Name = "ldapAdditionalUserDNTextBox";
            this.ldapAdditionalUserDNTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapAdditionalUserDNTextBox.Properties.Appearance.Font")));
            this.ldapAdditionalUserDNTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapAdditionalUserDNTextBox.Properties.NullValuePrompt = resources.GetString("ldapAdditionalUserDNTextBox.Properties.NullValuePrompt");
            this.ldapAdditionalUserDNTextBox.TextChanged += new System.EventHandler(this.ldapBaseDNTextBox_TextChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ldapSchemaSettingsTabPage
            // 
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userMembershipLookupKindComboBoxEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.lineUserControl4);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.lineUserControl2);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl6);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl22);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.groupObjectFilterTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit18);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userObjectFilterTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit9);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit22);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit20);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit21);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit19);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit17);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit15);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit13);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit11);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit16);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit14);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit12);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit10);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.pictureEdit8);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userMembershipAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.groupDescriptionAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.groupMembersAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.groupNameAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl19);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl17);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl18);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.groupObjectClassTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl16);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userEMailAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl15);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userLastNameAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl14);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl12);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl10);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userNameRdnAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userPasswordAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userDisplayNameAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl13);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userFirstNameAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl11);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl8);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl9);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userNameAttributeTextEdit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl7);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.userObjectClassTextExit);
            this.ldapSchemaSettingsTabPage.Controls.Add(this.labelControl5);
            this.ldapSchemaSettingsTabPage.Name = "ldapSchemaSettingsTabPage";
            resources.ApplyResources(this.ldapSchemaSettingsTabPage, "ldapSchemaSettingsTabPage");
            // 
            // userMembershipLookupKindComboBoxEdit
            // 
            this.userMembershipLookupKindComboBoxEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userMembershipLookupKindComboBoxEdit.Appearance.Font")));
            this.userMembershipLookupKindComboBoxEdit.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.userMembershipLookupKindComboBoxEdit, "userMembershipLookupKindComboBoxEdit");
            this.userMembershipLookupKindComboBoxEdit.Name = "userMembershipLookupKindComboBoxEdit";
            this.userMembershipLookupKindComboBoxEdit.SelectedIndex = -1;
            // 
            // lineUserControl4
            // 
            resources.ApplyResources(this.lineUserControl4, "lineUserControl4");
            this.lineUserControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl4.Appearance.Font")));
            this.lineUserControl4.Appearance.Options.UseFont = true;
            this.lineUserControl4.Name = "lineUserControl4";
            this.lineUserControl4.TabStop = false;
            // 
            // lineUserControl2
            // 
            resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
            this.lineUserControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl2.Appearance.Font")));
            this.lineUserControl2.Appearance.Options.UseFont = true;
            this.lineUserControl2.Name = "lineUserControl2";
            this.lineUserControl2.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl22.Appearance.Font")));
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // groupObjectFilterTextEdit
            // 
            resources.ApplyResources(this.groupObjectFilterTextEdit, "groupObjectFilterTextEdit");
            this.groupObjectFilterTextEdit.Bold = false;
            this.groupObjectFilterTextEdit.Name = "groupObjectFilterTextEdit";
            this.groupObjectFilterTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupObjectFilterTextEdit.Properties.Appearance.Font")));
            this.groupObjectFilterTextEdit.Properties.Appearance.Options.UseFont = true;
            this.groupObjectFilterTextEdit.Properties.NullValuePrompt = resources.GetString("groupObjectFilterTextEdit.Properties.NullValuePrompt");
            // 
            // pictureEdit18
            // 
            resources.ApplyResources(this.pictureEdit18, "pictureEdit18");
            this.pictureEdit18.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureEdit18.Name = "pictureEdit18";
            this.pictureEdit18.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit18.Properties.Appearance.BackColor")));
            this.pictureEdit18.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit18.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // userObjectFilterTextEdit
            // 
            resources.ApplyResources(this.userObjectFilterTextEdit, "userObjectFilterTextEdit");
            this.userObjectFilterTextEdit.Bold = false;
            this.userObjectFilterTextEdit.Name = "userObjectFilterTextEdit";
            this.userObjectFilterTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userObjectFilterTextEdit.Properties.Appearance.Font")));
            this.userObjectFilterTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userObjectFilterTextEdit.Properties.NullValuePrompt = resources.GetString("userObjectFilterTextEdit.Properties.NullValuePrompt");
            // 
            // pictureEdit9
            // 
            resources.ApplyResources(this.pictureEdit9, "pictureEdit9");
            this.pictureEdit9.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureEdit9.Name = "pictureEdit9";
            this.pictureEdit9.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit9.Properties.Appearance.BackColor")));
            this.pictureEdit9.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit22
            // 
            this.pictureEdit22.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit22, "pictureEdit22");
            this.pictureEdit22.Name = "pictureEdit22";
            this.pictureEdit22.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit22.Properties.Appearance.BackColor")));
            this.pictureEdit22.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit22.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit20
            // 
            this.pictureEdit20.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit20, "pictureEdit20");
            this.pictureEdit20.Name = "pictureEdit20";
            this.pictureEdit20.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit20.Properties.Appearance.BackColor")));
            this.pictureEdit20.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit20.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit21
            // 
            this.pictureEdit21.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit21, "pictureEdit21");
            this.pictureEdit21.Name = "pictureEdit21";
            this.pictureEdit21.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit21.Properties.Appearance.BackColor")));
            this.pictureEdit21.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit21.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit19
            // 
            this.pictureEdit19.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit19, "pictureEdit19");
            this.pictureEdit19.Name = "pictureEdit19";
            this.pictureEdit19.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit19.Properties.Appearance.BackColor")));
            this.pictureEdit19.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit19.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit17
            // 
            this.pictureEdit17.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit17, "pictureEdit17");
            this.pictureEdit17.Name = "pictureEdit17";
            this.pictureEdit17.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit17.Properties.Appearance.BackColor")));
            this.pictureEdit17.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit17.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit15
            // 
            this.pictureEdit15.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit15, "pictureEdit15");
            this.pictureEdit15.Name = "pictureEdit15";
            this.pictureEdit15.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit15.Properties.Appearance.BackColor")));
            this.pictureEdit15.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit15.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit13
            // 
            this.pictureEdit13.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit13, "pictureEdit13");
            this.pictureEdit13.Name = "pictureEdit13";
            this.pictureEdit13.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit13.Properties.Appearance.BackColor")));
            this.pictureEdit13.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit13.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit11
            // 
            this.pictureEdit11.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit11, "pictureEdit11");
            this.pictureEdit11.Name = "pictureEdit11";
            this.pictureEdit11.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit11.Properties.Appearance.BackColor")));
            this.pictureEdit11.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit16
            // 
            this.pictureEdit16.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit16, "pictureEdit16");
            this.pictureEdit16.Name = "pictureEdit16";
            this.pictureEdit16.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit16.Properties.Appearance.BackColor")));
            this.pictureEdit16.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit16.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit14
            // 
            this.pictureEdit14.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit14, "pictureEdit14");
            this.pictureEdit14.Name = "pictureEdit14";
            this.pictureEdit14.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit14.Properties.Appearance.BackColor")));
            this.pictureEdit14.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit14.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit12
            // 
            this.pictureEdit12.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit12, "pictureEdit12");
            this.pictureEdit12.Name = "pictureEdit12";
            this.pictureEdit12.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit12.Properties.Appearance.BackColor")));
            this.pictureEdit12.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit10
            // 
            this.pictureEdit10.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit10, "pictureEdit10");
            this.pictureEdit10.Name = "pictureEdit10";
            this.pictureEdit10.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit10.Properties.Appearance.BackColor")));
            this.pictureEdit10.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit8
            // 
            this.pictureEdit8.Cursor = System.Windows.Forms.Cursors.Help;
            resources.ApplyResources(this.pictureEdit8, "pictureEdit8");
            this.pictureEdit8.Name = "pictureEdit8";
            this.pictureEdit8.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit8.Properties.Appearance.BackColor")));
            this.pictureEdit8.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // userMembershipAttributeTextEdit
            // 
            this.userMembershipAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userMembershipAttributeTextEdit, "userMembershipAttributeTextEdit");
            this.userMembershipAttributeTextEdit.Name = "userMembershipAttributeTextEdit";
            this.userMembershipAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userMembershipAttributeTextEdit.Properties.Appearance.Font")));
            this.userMembershipAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userMembershipAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userMembershipAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // groupDescriptionAttributeTextEdit
            // 
            this.groupDescriptionAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.groupDescriptionAttributeTextEdit, "groupDescriptionAttributeTextEdit");
            this.groupDescriptionAttributeTextEdit.Name = "groupDescriptionAttributeTextEdit";
            this.groupDescriptionAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupDescriptionAttributeTextEdit.Properties.Appearance.Font")));
            this.groupDescriptionAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.groupDescriptionAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("groupDescriptionAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // groupMembersAttributeTextEdit
            // 
            this.groupMembersAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.groupMembersAttributeTextEdit, "groupMembersAttributeTextEdit");
            this.groupMembersAttributeTextEdit.Name = "groupMembersAttributeTextEdit";
            this.groupMembersAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupMembersAttributeTextEdit.Properties.Appearance.Font")));
            this.groupMembersAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.groupMembersAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("groupMembersAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // groupNameAttributeTextEdit
            // 
            this.groupNameAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.groupNameAttributeTextEdit, "groupNameAttributeTextEdit");
            this.groupNameAttributeTextEdit.Name = "groupNameAttributeTextEdit";
            this.groupNameAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupNameAttributeTextEdit.Properties.Appearance.Font")));
            this.groupNameAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.groupNameAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("groupNameAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl19.Appearance.Font")));
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl17.Appearance.Font")));
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl18.Appearance.Font")));
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // groupObjectClassTextEdit
            // 
            this.groupObjectClassTextEdit.Bold = false;
            resources.ApplyResources(this.groupObjectClassTextEdit, "groupObjectClassTextEdit");
            this.groupObjectClassTextEdit.Name = "groupObjectClassTextEdit";
            this.groupObjectClassTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupObjectClassTextEdit.Properties.Appearance.Font")));
            this.groupObjectClassTextEdit.Properties.Appearance.Options.UseFont = true;
            this.groupObjectClassTextEdit.Properties.NullValuePrompt = resources.GetString("groupObjectClassTextEdit.Properties.NullValuePrompt");
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl16.Appearance.Font")));
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // userEMailAttributeTextEdit
            // 
            this.userEMailAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userEMailAttributeTextEdit, "userEMailAttributeTextEdit");
            this.userEMailAttributeTextEdit.Name = "userEMailAttributeTextEdit";
            this.userEMailAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userEMailAttributeTextEdit.Properties.Appearance.Font")));
            this.userEMailAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userEMailAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userEMailAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl15.Appearance.Font")));
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // userLastNameAttributeTextEdit
            // 
            this.userLastNameAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userLastNameAttributeTextEdit, "userLastNameAttributeTextEdit");
            this.userLastNameAttributeTextEdit.Name = "userLastNameAttributeTextEdit";
            this.userLastNameAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userLastNameAttributeTextEdit.Properties.Appearance.Font")));
            this.userLastNameAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userLastNameAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userLastNameAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // userNameRdnAttributeTextEdit
            // 
            this.userNameRdnAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userNameRdnAttributeTextEdit, "userNameRdnAttributeTextEdit");
            this.userNameRdnAttributeTextEdit.Name = "userNameRdnAttributeTextEdit";
            this.userNameRdnAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userNameRdnAttributeTextEdit.Properties.Appearance.Font")));
            this.userNameRdnAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userNameRdnAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userNameRdnAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // userPasswordAttributeTextEdit
            // 
            this.userPasswordAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userPasswordAttributeTextEdit, "userPasswordAttributeTextEdit");
            this.userPasswordAttributeTextEdit.Name = "userPasswordAttributeTextEdit";
            this.userPasswordAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userPasswordAttributeTextEdit.Properties.Appearance.Font")));
            this.userPasswordAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userPasswordAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userPasswordAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // userDisplayNameAttributeTextEdit
            // 
            this.userDisplayNameAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userDisplayNameAttributeTextEdit, "userDisplayNameAttributeTextEdit");
            this.userDisplayNameAttributeTextEdit.Name = "userDisplayNameAttributeTextEdit";
            this.userDisplayNameAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userDisplayNameAttributeTextEdit.Properties.Appearance.Font")));
            this.userDisplayNameAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userDisplayNameAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userDisplayNameAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl13.Appearance.Font")));
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // userFirstNameAttributeTextEdit
            // 
            this.userFirstNameAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userFirstNameAttributeTextEdit, "userFirstNameAttributeTextEdit");
            this.userFirstNameAttributeTextEdit.Name = "userFirstNameAttributeTextEdit";
            this.userFirstNameAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userFirstNameAttributeTextEdit.Properties.Appearance.Font")));
            this.userFirstNameAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userFirstNameAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userFirstNameAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // userNameAttributeTextEdit
            // 
            this.userNameAttributeTextEdit.Bold = false;
            resources.ApplyResources(this.userNameAttributeTextEdit, "userNameAttributeTextEdit");
            this.userNameAttributeTextEdit.Name = "userNameAttributeTextEdit";
            this.userNameAttributeTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userNameAttributeTextEdit.Properties.Appearance.Font")));
            this.userNameAttributeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.userNameAttributeTextEdit.Properties.NullValuePrompt = resources.GetString("userNameAttributeTextEdit.Properties.NullValuePrompt");
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // userObjectClassTextExit
            // 
            this.userObjectClassTextExit.Bold = false;
            resources.ApplyResources(this.userObjectClassTextExit, "userObjectClassTextExit");
            this.userObjectClassTextExit.Name = "userObjectClassTextExit";
            this.userObjectClassTextExit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userObjectClassTextExit.Properties.Appearance.Font")));
            this.userObjectClassTextExit.Properties.Appearance.Options.UseFont = true;
            this.userObjectClassTextExit.Properties.NullValuePrompt = resources.GetString("userObjectClassTextExit.Properties.NullValuePrompt");
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // ldapGroupsTabPage
            // 
            this.ldapGroupsTabPage.Controls.Add(this.groupsSelectedCountLabel);
            this.ldapGroupsTabPage.Controls.Add(this.groupsListView);
            this.ldapGroupsTabPage.Controls.Add(this.radioButtonExcludeGroups);
            this.ldapGroupsTabPage.Controls.Add(this.radioButtonAllGroups);
            this.ldapGroupsTabPage.Controls.Add(this.radioButtonIncludeGroups);
            this.ldapGroupsTabPage.Controls.Add(this.buttonCheckInvertGroups);
            this.ldapGroupsTabPage.Controls.Add(this.buttonCheckNoneGroups);
            this.ldapGroupsTabPage.Controls.Add(this.buttonSelectAllImportedUserGroups);
            this.ldapGroupsTabPage.Controls.Add(this.buttonCheckAllGroups);
            this.ldapGroupsTabPage.Name = "ldapGroupsTabPage";
            resources.ApplyResources(this.ldapGroupsTabPage, "ldapGroupsTabPage");
            // 
            // groupsSelectedCountLabel
            // 
            resources.ApplyResources(this.groupsSelectedCountLabel, "groupsSelectedCountLabel");
            this.groupsSelectedCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupsSelectedCountLabel.Appearance.Font")));
            this.groupsSelectedCountLabel.Name = "groupsSelectedCountLabel";
            // 
            // groupsListView
            // 
            resources.ApplyResources(this.groupsListView, "groupsListView");
            this.groupsListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupsListView.Appearance.Font")));
            this.groupsListView.Appearance.Options.UseFont = true;
            this.groupsListView.CheckOnClick = true;
            this.groupsListView.Name = "groupsListView";
            this.groupsListView.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.groupsListView_ItemCheck);
            // 
            // buttonCheckInvertGroups
            // 
            resources.ApplyResources(this.buttonCheckInvertGroups, "buttonCheckInvertGroups");
            this.buttonCheckInvertGroups.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCheckInvertGroups.Appearance.Font")));
            this.buttonCheckInvertGroups.Appearance.Options.UseFont = true;
            this.buttonCheckInvertGroups.Name = "buttonCheckInvertGroups";
            this.buttonCheckInvertGroups.WantDrawFocusRectangle = true;
            this.buttonCheckInvertGroups.Click += new System.EventHandler(this.buttonCheckInvertGroups_Click);
            // 
            // buttonSelectAllImportedUserGroups
            // 
            resources.ApplyResources(this.buttonSelectAllImportedUserGroups, "buttonSelectAllImportedUserGroups");
            this.buttonSelectAllImportedUserGroups.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAllImportedUserGroups.Appearance.Font")));
            this.buttonSelectAllImportedUserGroups.Appearance.Options.UseFont = true;
            this.buttonSelectAllImportedUserGroups.Name = "buttonSelectAllImportedUserGroups";
            this.buttonSelectAllImportedUserGroups.WantDrawFocusRectangle = true;
            this.buttonSelectAllImportedUserGroups.Click += new System.EventHandler(this.buttonSelectAllImportedUserGroups_Click);
            // 
            // ldapUsersTabPage
            // 
            this.ldapUsersTabPage.Controls.Add(this.buttonSelectAllImportedUsers);
            this.ldapUsersTabPage.Controls.Add(this.usersSelectedCountLabel);
            this.ldapUsersTabPage.Controls.Add(this.usersListView);
            this.ldapUsersTabPage.Controls.Add(this.radioButtonAllUsers);
            this.ldapUsersTabPage.Controls.Add(this.buttonCheckInvertUsers);
            this.ldapUsersTabPage.Controls.Add(this.buttonCheckNoneUsers);
            this.ldapUsersTabPage.Controls.Add(this.buttonCheckAllUsers);
            this.ldapUsersTabPage.Controls.Add(this.radioButtonIncludeUsers);
            this.ldapUsersTabPage.Controls.Add(this.radioButtonExcludeUsers);
            this.ldapUsersTabPage.Name = "ldapUsersTabPage";
            resources.ApplyResources(this.ldapUsersTabPage, "ldapUsersTabPage");
            // 
            // buttonSelectAllImportedUsers
            // 
            resources.ApplyResources(this.buttonSelectAllImportedUsers, "buttonSelectAllImportedUsers");
            this.buttonSelectAllImportedUsers.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAllImportedUsers.Appearance.Font")));
            this.buttonSelectAllImportedUsers.Appearance.Options.UseFont = true;
            this.buttonSelectAllImportedUsers.Name = "buttonSelectAllImportedUsers";
            this.buttonSelectAllImportedUsers.WantDrawFocusRectangle = true;
            this.buttonSelectAllImportedUsers.Click += new System.EventHandler(this.buttonSelectAllImportedUsers_Click);
            // 
            // usersSelectedCountLabel
            // 
            resources.ApplyResources(this.usersSelectedCountLabel, "usersSelectedCountLabel");
            this.usersSelectedCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("usersSelectedCountLabel.Appearance.Font")));
            this.usersSelectedCountLabel.Name = "usersSelectedCountLabel";
            // 
            // usersListView
            // 
            resources.ApplyResources(this.usersListView, "usersListView");
            this.usersListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("usersListView.Appearance.Font")));
            this.usersListView.Appearance.Options.UseFont = true;
            this.usersListView.CheckOnClick = true;
            this.usersListView.Name = "usersListView";
            this.usersListView.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.usersListView_ItemCheck);
            // 
            // buttonCheckInvertUsers
            // 
            resources.ApplyResources(this.buttonCheckInvertUsers, "buttonCheckInvertUsers");
            this.buttonCheckInvertUsers.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCheckInvertUsers.Appearance.Font")));
            this.buttonCheckInvertUsers.Appearance.Options.UseFont = true;
            this.buttonCheckInvertUsers.Name = "buttonCheckInvertUsers";
            this.buttonCheckInvertUsers.WantDrawFocusRectangle = true;
            this.buttonCheckInvertUsers.Click += new System.EventHandler(this.buttonCheckInvertUsers_Click);
            // 
            // importOptionsTabPage
            // 
            this.importOptionsTabPage.Controls.Add(this.lineUserControl5);
            this.importOptionsTabPage.Controls.Add(this.groupCategoryComboBox);
            this.importOptionsTabPage.Controls.Add(this.labelControl23);
            this.importOptionsTabPage.Controls.Add(this.userCategoryComboBox);
            this.importOptionsTabPage.Controls.Add(this.label11);
            this.importOptionsTabPage.Controls.Add(this.connectUsersWithGroupsCheckBox);
            this.importOptionsTabPage.Controls.Add(this.disconnectUsersFromNonMemberGroupsCheckBox);
            this.importOptionsTabPage.Controls.Add(this.deactivateNotFoundUsersCheckBox);
            this.importOptionsTabPage.Name = "importOptionsTabPage";
            resources.ApplyResources(this.importOptionsTabPage, "importOptionsTabPage");
            // 
            // lineUserControl5
            // 
            resources.ApplyResources(this.lineUserControl5, "lineUserControl5");
            this.lineUserControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl5.Appearance.Font")));
            this.lineUserControl5.Appearance.Options.UseFont = true;
            this.lineUserControl5.Name = "lineUserControl5";
            this.lineUserControl5.TabStop = false;
            // 
            // groupCategoryComboBox
            // 
            resources.ApplyResources(this.groupCategoryComboBox, "groupCategoryComboBox");
            this.groupCategoryComboBox.Name = "groupCategoryComboBox";
            this.groupCategoryComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupCategoryComboBox.Properties.Appearance.Font")));
            this.groupCategoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.groupCategoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("groupCategoryComboBox.Properties.Buttons"))))});
            this.groupCategoryComboBox.Properties.DropDownRows = 20;
            this.groupCategoryComboBox.Properties.NullValuePrompt = resources.GetString("groupCategoryComboBox.Properties.NullValuePrompt");
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl23.Appearance.Font")));
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // userCategoryComboBox
            // 
            resources.ApplyResources(this.userCategoryComboBox, "userCategoryComboBox");
            this.userCategoryComboBox.Name = "userCategoryComboBox";
            this.userCategoryComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userCategoryComboBox.Properties.Appearance.Font")));
            this.userCategoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.userCategoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("userCategoryComboBox.Properties.Buttons"))))});
            this.userCategoryComboBox.Properties.DropDownRows = 20;
            this.userCategoryComboBox.Properties.NullValuePrompt = resources.GetString("userCategoryComboBox.Properties.NullValuePrompt");
            // 
            // label11
            // 
            this.label11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label11.Appearance.Font")));
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // advancedSettingsTabPage
            // 
            this.advancedSettingsTabPage.Controls.Add(this.defaultForNewUserIsActiveCheckBox);
            this.advancedSettingsTabPage.Controls.Add(this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox);
            this.advancedSettingsTabPage.Controls.Add(this.labelControl24);
            this.advancedSettingsTabPage.Controls.Add(this.lineUserControl6);
            this.advancedSettingsTabPage.Controls.Add(this.labelControl20);
            this.advancedSettingsTabPage.Controls.Add(this.pagedResultsCountSpinEdit);
            this.advancedSettingsTabPage.Controls.Add(this.usePagesResultsCheckEdit);
            this.advancedSettingsTabPage.Name = "advancedSettingsTabPage";
            resources.ApplyResources(this.advancedSettingsTabPage, "advancedSettingsTabPage");
            // 
            // defaultForNewUserIsActiveCheckBox
            // 
            resources.ApplyResources(this.defaultForNewUserIsActiveCheckBox, "defaultForNewUserIsActiveCheckBox");
            this.defaultForNewUserIsActiveCheckBox.Name = "defaultForNewUserIsActiveCheckBox";
            this.defaultForNewUserIsActiveCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultForNewUserIsActiveCheckBox.Properties.Appearance.Font")));
            this.defaultForNewUserIsActiveCheckBox.Properties.Appearance.Options.UseFont = true;
            this.defaultForNewUserIsActiveCheckBox.Properties.AutoWidth = true;
            this.defaultForNewUserIsActiveCheckBox.Properties.Caption = resources.GetString("defaultForNewUserIsActiveCheckBox.Properties.Caption");
            // 
            // defaultForNewUserAllowImplicitWindowsUserLoginCheckBox
            // 
            resources.ApplyResources(this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox, "defaultForNewUserAllowImplicitWindowsUserLoginCheckBox");
            this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Name = "defaultForNewUserAllowImplicitWindowsUserLoginCheckBox";
            this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties.Appearance.Font")));
            this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties.Appearance.Options.UseFont = true;
            this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties.AutoWidth = true;
            this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties.Caption = resources.GetString("defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties.Caption");
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl24.Appearance.Font")));
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // lineUserControl6
            // 
            resources.ApplyResources(this.lineUserControl6, "lineUserControl6");
            this.lineUserControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl6.Appearance.Font")));
            this.lineUserControl6.Appearance.Options.UseFont = true;
            this.lineUserControl6.Name = "lineUserControl6";
            this.lineUserControl6.TabStop = false;
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl20.Appearance.Font")));
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // pagedResultsCountSpinEdit
            // 
            resources.ApplyResources(this.pagedResultsCountSpinEdit, "pagedResultsCountSpinEdit");
            this.pagedResultsCountSpinEdit.Name = "pagedResultsCountSpinEdit";
            this.pagedResultsCountSpinEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pagedResultsCountSpinEdit.Properties.Appearance.Font")));
            this.pagedResultsCountSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.pagedResultsCountSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.pagedResultsCountSpinEdit.Properties.IsFloatValue = false;
            this.pagedResultsCountSpinEdit.Properties.Mask.EditMask = resources.GetString("pagedResultsCountSpinEdit.Properties.Mask.EditMask");
            this.pagedResultsCountSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pagedResultsCountSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // usePagesResultsCheckEdit
            // 
            resources.ApplyResources(this.usePagesResultsCheckEdit, "usePagesResultsCheckEdit");
            this.usePagesResultsCheckEdit.Name = "usePagesResultsCheckEdit";
            this.usePagesResultsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("usePagesResultsCheckEdit.Properties.Appearance.Font")));
            this.usePagesResultsCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.usePagesResultsCheckEdit.Properties.AutoWidth = true;
            this.usePagesResultsCheckEdit.Properties.Caption = resources.GetString("usePagesResultsCheckEdit.Properties.Caption");
            this.usePagesResultsCheckEdit.CheckedChanged += new System.EventHandler(this.usePagesResultsCheckEdit_CheckedChanged);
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
            // LdapImportConfigurationEditForm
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
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LdapImportConfigurationEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportLdapsersAndGroupsForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportLdapUsersAndGroupsForm_Load);
            this.Shown += new System.EventHandler(this.ImportLdapUsersAndGroupsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapPasswordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapUserNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapBaseDNTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapServerTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectUsersWithGroupsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.disconnectUsersFromNonMemberGroupsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deactivateNotFoundUsersCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ldapImportTabControl)).EndInit();
            this.ldapImportTabControl.ResumeLayout(false);
            this.ldapSettingsTabPage.ResumeLayout(false);
            this.ldapSettingsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.useADImpersonationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authenticationTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapDirectoryTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adImpersonationDomainTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapPortTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapAdditionalGroupDNTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldapAdditionalUserDNTextBox.Properties)).EndInit();
            this.ldapSchemaSettingsTabPage.ResumeLayout(false);
            this.ldapSchemaSettingsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupObjectFilterTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userObjectFilterTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMembershipAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDescriptionAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMembersAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNameAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupObjectClassTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEMailAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLastNameAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameRdnAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPasswordAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDisplayNameAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userFirstNameAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userObjectClassTextExit.Properties)).EndInit();
            this.ldapGroupsTabPage.ResumeLayout(false);
            this.ldapGroupsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsListView)).EndInit();
            this.ldapUsersTabPage.ResumeLayout(false);
            this.ldapUsersTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usersListView)).EndInit();
            this.importOptionsTabPage.ResumeLayout(false);
            this.importOptionsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCategoryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCategoryComboBox.Properties)).EndInit();
            this.advancedSettingsTabPage.ResumeLayout(false);
            this.advancedSettingsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultForNewUserIsActiveCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagedResultsCountSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usePagesResultsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
