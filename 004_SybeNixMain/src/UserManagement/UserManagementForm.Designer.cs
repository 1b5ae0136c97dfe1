namespace SybeNix.Main.UserManagement
{
    partial class UserManagementForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManagementForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.userGroupsFilterTextBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.userGroupsGrid = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.userGroupsListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonNewUser = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditUser = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDeleteUser = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNewGroup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditGroup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDeleteGroup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonAddExistingUser = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRemoveUserFromGroup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditGroupMember = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDeleteGroupMember = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNewConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDeleteConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCloneConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.buttonImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonGeneratePermissionsReport = new DevExpress.XtraBars.BarButtonItem();
            this.projectSettingsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.dropDownButton4 = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.userGroupsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.userGroupMembersGrid = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.userGroupMembersListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dropDownButton5 = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.userGroupMembersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.usersFilterTimer = new System.Windows.Forms.Timer(this.components);
            this.userGroupsFilterTimer = new System.Windows.Forms.Timer(this.components);
            this.usersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.userManagementTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.usersTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.usersFilterTextBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.usersGrid = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.usersListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dropDownButton1 = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.userGroupsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.activeDirectoryTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.dropDownButton3 = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.activeDirectoryPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.configurationsGrid = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.configurationsListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.directoryTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.optionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.dropDownButton2 = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsFilterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupMembersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupMembersListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupMembersPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userManagementTabControl)).BeginInit();
            this.userManagementTabControl.SuspendLayout();
            this.usersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usersFilterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersListView)).BeginInit();
            this.userGroupsTabPage.SuspendLayout();
            this.activeDirectoryTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activeDirectoryPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationsListView)).BeginInit();
            this.optionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.splitContainerControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.userGroupsFilterTextBox);
            this.splitContainerControl1.Panel1.Controls.Add(this.userGroupsGrid);
            this.splitContainerControl1.Panel1.Controls.Add(this.dropDownButton4);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.userGroupMembersGrid);
            this.splitContainerControl1.Panel2.Controls.Add(this.dropDownButton5);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            // 
            // userGroupsFilterTextBox
            // 
            resources.ApplyResources(this.userGroupsFilterTextBox, "userGroupsFilterTextBox");
            this.userGroupsFilterTextBox.Name = "userGroupsFilterTextBox";
            this.userGroupsFilterTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userGroupsFilterTextBox.Properties.Appearance.Font")));
            this.userGroupsFilterTextBox.Properties.Appearance.Options.UseFont = true;
            this.userGroupsFilterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons"))), resources.GetString("userGroupsFilterTextBox.Properties.Buttons1"), ((int)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons2"))), ((bool)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons3"))), ((bool)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons4"))), ((bool)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("userGroupsFilterTextBox.Properties.Buttons8"), resources.GetObject("userGroupsFilterTextBox.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons10"))), ((bool)(resources.GetObject("userGroupsFilterTextBox.Properties.Buttons11"))))});
            this.userGroupsFilterTextBox.Properties.NullValuePrompt = resources.GetString("userGroupsFilterTextBox.Properties.NullValuePrompt");
            this.userGroupsFilterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.userGroupsFilterTextBox_ButtonClick);
            this.userGroupsFilterTextBox.TextChanged += new System.EventHandler(this.userGroupsFilterTextBox_TextChanged);
            this.userGroupsFilterTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.userGroupsFilterTextBox_PreviewKeyDown);
            // 
            // userGroupsGrid
            // 
            resources.ApplyResources(this.userGroupsGrid, "userGroupsGrid");
            this.userGroupsGrid.MainView = this.userGroupsListView;
            this.userGroupsGrid.MenuManager = this.barManager1;
            this.userGroupsGrid.Name = "userGroupsGrid";
            this.userGroupsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.userGroupsListView});
            // 
            // userGroupsListView
            // 
            this.userGroupsListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn7,
            this.gridColumn8});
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
            this.userGroupsListView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.userGroupsListView_RowCellStyle);
            this.userGroupsListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.userGroupsListView_SelectionChanged);
            this.userGroupsListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.userGroupsListView_FocusedRowChanged);
            this.userGroupsListView.DoubleClick += new System.EventHandler(this.userGroupsListView_DoubleClick);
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
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonNewUser,
            this.buttonEditUser,
            this.buttonDeleteUser,
            this.buttonNewGroup,
            this.buttonEditGroup,
            this.buttonDeleteGroup,
            this.buttonAddExistingUser,
            this.buttonRemoveUserFromGroup,
            this.buttonEditGroupMember,
            this.buttonDeleteGroupMember,
            this.buttonNewConfiguration,
            this.buttonEditConfiguration,
            this.buttonDeleteConfiguration,
            this.buttonCloneConfiguration,
            this.buttonImport,
            this.buttonGeneratePermissionsReport,
            this.projectSettingsToolStripMenuItem});
            this.barManager1.MaxItemId = 17;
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
            // buttonNewUser
            // 
            resources.ApplyResources(this.buttonNewUser, "buttonNewUser");
            this.buttonNewUser.Id = 0;
            this.buttonNewUser.Name = "buttonNewUser";
            this.buttonNewUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNewUser_Click);
            // 
            // buttonEditUser
            // 
            resources.ApplyResources(this.buttonEditUser, "buttonEditUser");
            this.buttonEditUser.Id = 1;
            this.buttonEditUser.Name = "buttonEditUser";
            this.buttonEditUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditUser_Click);
            // 
            // buttonDeleteUser
            // 
            resources.ApplyResources(this.buttonDeleteUser, "buttonDeleteUser");
            this.buttonDeleteUser.Id = 2;
            this.buttonDeleteUser.Name = "buttonDeleteUser";
            this.buttonDeleteUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeleteUser_Click);
            // 
            // buttonNewGroup
            // 
            resources.ApplyResources(this.buttonNewGroup, "buttonNewGroup");
            this.buttonNewGroup.Id = 3;
            this.buttonNewGroup.Name = "buttonNewGroup";
            this.buttonNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNewUserGroup_Click);
            // 
            // buttonEditGroup
            // 
            resources.ApplyResources(this.buttonEditGroup, "buttonEditGroup");
            this.buttonEditGroup.Id = 4;
            this.buttonEditGroup.Name = "buttonEditGroup";
            this.buttonEditGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditUserGroup_Click);
            // 
            // buttonDeleteGroup
            // 
            resources.ApplyResources(this.buttonDeleteGroup, "buttonDeleteGroup");
            this.buttonDeleteGroup.Id = 5;
            this.buttonDeleteGroup.Name = "buttonDeleteGroup";
            this.buttonDeleteGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeleteUserGroup_Click);
            // 
            // buttonAddExistingUser
            // 
            resources.ApplyResources(this.buttonAddExistingUser, "buttonAddExistingUser");
            this.buttonAddExistingUser.Id = 6;
            this.buttonAddExistingUser.Name = "buttonAddExistingUser";
            this.buttonAddExistingUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddExistingUser_Click);
            // 
            // buttonRemoveUserFromGroup
            // 
            resources.ApplyResources(this.buttonRemoveUserFromGroup, "buttonRemoveUserFromGroup");
            this.buttonRemoveUserFromGroup.Id = 7;
            this.buttonRemoveUserFromGroup.Name = "buttonRemoveUserFromGroup";
            this.buttonRemoveUserFromGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRemoveUserFromGroup_Click);
            // 
            // buttonEditGroupMember
            // 
            resources.ApplyResources(this.buttonEditGroupMember, "buttonEditGroupMember");
            this.buttonEditGroupMember.Id = 8;
            this.buttonEditGroupMember.Name = "buttonEditGroupMember";
            this.buttonEditGroupMember.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditGroupMember_Click);
            // 
            // buttonDeleteGroupMember
            // 
            resources.ApplyResources(this.buttonDeleteGroupMember, "buttonDeleteGroupMember");
            this.buttonDeleteGroupMember.Id = 9;
            this.buttonDeleteGroupMember.Name = "buttonDeleteGroupMember";
            this.buttonDeleteGroupMember.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeleteGroupMember_Click);
            // 
            // buttonNewConfiguration
            // 
            resources.ApplyResources(this.buttonNewConfiguration, "buttonNewConfiguration");
            this.buttonNewConfiguration.Id = 10;
            this.buttonNewConfiguration.Name = "buttonNewConfiguration";
            this.buttonNewConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNewConfiguration_Click);
            // 
            // buttonEditConfiguration
            // 
            resources.ApplyResources(this.buttonEditConfiguration, "buttonEditConfiguration");
            this.buttonEditConfiguration.Id = 11;
            this.buttonEditConfiguration.Name = "buttonEditConfiguration";
            this.buttonEditConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditConfiguration_Click);
            // 
            // buttonDeleteConfiguration
            // 
            resources.ApplyResources(this.buttonDeleteConfiguration, "buttonDeleteConfiguration");
            this.buttonDeleteConfiguration.Id = 12;
            this.buttonDeleteConfiguration.Name = "buttonDeleteConfiguration";
            this.buttonDeleteConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeleteConfiguration_Click);
            // 
            // buttonCloneConfiguration
            // 
            resources.ApplyResources(this.buttonCloneConfiguration, "buttonCloneConfiguration");
            this.buttonCloneConfiguration.Id = 13;
            this.buttonCloneConfiguration.Name = "buttonCloneConfiguration";
            this.buttonCloneConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCloneConfiguration_Click);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Id = 14;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImport_Click);
            // 
            // buttonGeneratePermissionsReport
            // 
            resources.ApplyResources(this.buttonGeneratePermissionsReport, "buttonGeneratePermissionsReport");
            this.buttonGeneratePermissionsReport.Id = 15;
            this.buttonGeneratePermissionsReport.Name = "buttonGeneratePermissionsReport";
            this.buttonGeneratePermissionsReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonGeneratePermissionsReport_ItemClick);
            // 
            // projectSettingsToolStripMenuItem
            // 
            resources.ApplyResources(this.projectSettingsToolStripMenuItem, "projectSettingsToolStripMenuItem");
            this.projectSettingsToolStripMenuItem.Id = 16;
            this.projectSettingsToolStripMenuItem.Name = "projectSettingsToolStripMenuItem";
            this.projectSettingsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.projectSettingsToolStripMenuItem_Click);
            // 
            // dropDownButton4
            // 
            resources.ApplyResources(this.dropDownButton4, "dropDownButton4");
            this.dropDownButton4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dropDownButton4.Appearance.Font")));
            this.dropDownButton4.Appearance.Options.UseFont = true;
            this.dropDownButton4.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton4.DropDownControl = this.userGroupsPopupMenu;
            this.dropDownButton4.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton4.Image")));
            this.dropDownButton4.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.dropDownButton4.MenuManager = this.barManager1;
            this.dropDownButton4.Name = "dropDownButton4";
            // 
            // userGroupsPopupMenu
            // 
            this.userGroupsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeleteGroup, true)});
            this.userGroupsPopupMenu.Manager = this.barManager1;
            this.userGroupsPopupMenu.Name = "userGroupsPopupMenu";
            this.userGroupsPopupMenu.Popup += new System.EventHandler(this.userGroupsPopupMenu_Popup);
            // 
            // userGroupMembersGrid
            // 
            resources.ApplyResources(this.userGroupMembersGrid, "userGroupMembersGrid");
            this.userGroupMembersGrid.MainView = this.userGroupMembersListView;
            this.userGroupMembersGrid.MenuManager = this.barManager1;
            this.userGroupMembersGrid.Name = "userGroupMembersGrid";
            this.userGroupMembersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.userGroupMembersListView});
            // 
            // userGroupMembersListView
            // 
            this.userGroupMembersListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            resources.ApplyResources(this.userGroupMembersListView, "userGroupMembersListView");
            this.userGroupMembersListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.userGroupMembersListView.GridControl = this.userGroupMembersGrid;
            this.userGroupMembersListView.GroupCount = 1;
            this.userGroupMembersListView.Name = "userGroupMembersListView";
            this.userGroupMembersListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.userGroupMembersListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.userGroupMembersListView.OptionsBehavior.Editable = false;
            this.userGroupMembersListView.OptionsCustomization.AllowFilter = false;
            this.userGroupMembersListView.OptionsCustomization.AllowGroup = false;
            this.userGroupMembersListView.OptionsDetail.EnableMasterViewMode = false;
            this.userGroupMembersListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.userGroupMembersListView.OptionsSelection.MultiSelect = true;
            this.userGroupMembersListView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.userGroupMembersListView.OptionsView.ShowGroupPanel = false;
            this.userGroupMembersListView.OptionsView.ShowIndicator = false;
            this.userGroupMembersListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn12, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.userGroupMembersListView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.usersListView_RowCellStyle);
            this.userGroupMembersListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.userGroupMembersListView_SelectionChanged);
            this.userGroupMembersListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.userGroupMembersListView_FocusedRowChanged);
            this.userGroupMembersListView.DoubleClick += new System.EventHandler(this.userGroupMembersListView_DoubleClick);
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.FieldName = "UICategoryName";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "NameIntelli";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "SamName";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "EMail";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // dropDownButton5
            // 
            resources.ApplyResources(this.dropDownButton5, "dropDownButton5");
            this.dropDownButton5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dropDownButton5.Appearance.Font")));
            this.dropDownButton5.Appearance.Options.UseFont = true;
            this.dropDownButton5.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton5.DropDownControl = this.userGroupMembersPopupMenu;
            this.dropDownButton5.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton5.Image")));
            this.dropDownButton5.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.dropDownButton5.MenuManager = this.barManager1;
            this.dropDownButton5.Name = "dropDownButton5";
            // 
            // userGroupMembersPopupMenu
            // 
            this.userGroupMembersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAddExistingUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRemoveUserFromGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditGroupMember, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeleteGroupMember)});
            this.userGroupMembersPopupMenu.Manager = this.barManager1;
            this.userGroupMembersPopupMenu.Name = "userGroupMembersPopupMenu";
            this.userGroupMembersPopupMenu.Popup += new System.EventHandler(this.userGroupMembersPopupMenu_Popup);
            // 
            // usersFilterTimer
            // 
            this.usersFilterTimer.Interval = 500;
            this.usersFilterTimer.Tick += new System.EventHandler(this.usersFilterTimer_Tick);
            // 
            // userGroupsFilterTimer
            // 
            this.userGroupsFilterTimer.Interval = 500;
            this.userGroupsFilterTimer.Tick += new System.EventHandler(this.userGroupsFilterTimer_Tick);
            // 
            // usersPopupMenu
            // 
            this.usersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeleteUser, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.projectSettingsToolStripMenuItem)});
            this.usersPopupMenu.Manager = this.barManager1;
            this.usersPopupMenu.Name = "usersPopupMenu";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // userManagementTabControl
            // 
            resources.ApplyResources(this.userManagementTabControl, "userManagementTabControl");
            this.userManagementTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("userManagementTabControl.AppearancePage.Header.Font")));
            this.userManagementTabControl.AppearancePage.Header.Options.UseFont = true;
            this.userManagementTabControl.Name = "userManagementTabControl";
            this.userManagementTabControl.SelectedTabPage = this.usersTabPage;
            this.userManagementTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.usersTabPage,
            this.userGroupsTabPage,
            this.activeDirectoryTabPage,
            this.optionsTabPage});
            // 
            // usersTabPage
            // 
            this.usersTabPage.Controls.Add(this.usersFilterTextBox);
            this.usersTabPage.Controls.Add(this.usersGrid);
            this.usersTabPage.Controls.Add(this.dropDownButton1);
            this.usersTabPage.Name = "usersTabPage";
            resources.ApplyResources(this.usersTabPage, "usersTabPage");
            // 
            // usersFilterTextBox
            // 
            resources.ApplyResources(this.usersFilterTextBox, "usersFilterTextBox");
            this.usersFilterTextBox.Name = "usersFilterTextBox";
            this.usersFilterTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("usersFilterTextBox.Properties.Appearance.Font")));
            this.usersFilterTextBox.Properties.Appearance.Options.UseFont = true;
            this.usersFilterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("usersFilterTextBox.Properties.Buttons"))), resources.GetString("usersFilterTextBox.Properties.Buttons1"), ((int)(resources.GetObject("usersFilterTextBox.Properties.Buttons2"))), ((bool)(resources.GetObject("usersFilterTextBox.Properties.Buttons3"))), ((bool)(resources.GetObject("usersFilterTextBox.Properties.Buttons4"))), ((bool)(resources.GetObject("usersFilterTextBox.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("usersFilterTextBox.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("usersFilterTextBox.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("usersFilterTextBox.Properties.Buttons8"), resources.GetObject("usersFilterTextBox.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("usersFilterTextBox.Properties.Buttons10"))), ((bool)(resources.GetObject("usersFilterTextBox.Properties.Buttons11"))))});
            this.usersFilterTextBox.Properties.NullValuePrompt = resources.GetString("usersFilterTextBox.Properties.NullValuePrompt");
            this.usersFilterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.usersFilterTextBox_ButtonClick);
            this.usersFilterTextBox.TextChanged += new System.EventHandler(this.usersFilterTextBox_TextChanged);
            this.usersFilterTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.usersFilterTextBox_PreviewKeyDown);
            // 
            // usersGrid
            // 
            resources.ApplyResources(this.usersGrid, "usersGrid");
            this.usersGrid.MainView = this.usersListView;
            this.usersGrid.MenuManager = this.barManager1;
            this.usersGrid.Name = "usersGrid";
            this.usersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.usersListView});
            // 
            // usersListView
            // 
            this.usersListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            resources.ApplyResources(this.usersListView, "usersListView");
            this.usersListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.usersListView.GridControl = this.usersGrid;
            this.usersListView.GroupCount = 1;
            this.usersListView.Name = "usersListView";
            this.usersListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.usersListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.usersListView.OptionsBehavior.Editable = false;
            this.usersListView.OptionsCustomization.AllowFilter = false;
            this.usersListView.OptionsCustomization.AllowGroup = false;
            this.usersListView.OptionsDetail.EnableMasterViewMode = false;
            this.usersListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.usersListView.OptionsSelection.MultiSelect = true;
            this.usersListView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.usersListView.OptionsView.ShowGroupPanel = false;
            this.usersListView.OptionsView.ShowIndicator = false;
            this.usersListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.usersListView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.usersListView_RowCellStyle);
            this.usersListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.usersListView_SelectionChanged);
            this.usersListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.usersListView_FocusedRowChanged);
            this.usersListView.DoubleClick += new System.EventHandler(this.usersListView_DoubleClick);
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "UICategoryName";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "NameIntelli";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "SamName";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "EMail";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // dropDownButton1
            // 
            resources.ApplyResources(this.dropDownButton1, "dropDownButton1");
            this.dropDownButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dropDownButton1.Appearance.Font")));
            this.dropDownButton1.Appearance.Options.UseFont = true;
            this.dropDownButton1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton1.DropDownControl = this.usersPopupMenu;
            this.dropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton1.Image")));
            this.dropDownButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.dropDownButton1.MenuManager = this.barManager1;
            this.dropDownButton1.Name = "dropDownButton1";
            // 
            // userGroupsTabPage
            // 
            this.userGroupsTabPage.Controls.Add(this.splitContainerControl1);
            this.userGroupsTabPage.Name = "userGroupsTabPage";
            resources.ApplyResources(this.userGroupsTabPage, "userGroupsTabPage");
            // 
            // activeDirectoryTabPage
            // 
            this.activeDirectoryTabPage.Controls.Add(this.dropDownButton3);
            this.activeDirectoryTabPage.Controls.Add(this.configurationsGrid);
            this.activeDirectoryTabPage.Name = "activeDirectoryTabPage";
            resources.ApplyResources(this.activeDirectoryTabPage, "activeDirectoryTabPage");
            // 
            // dropDownButton3
            // 
            resources.ApplyResources(this.dropDownButton3, "dropDownButton3");
            this.dropDownButton3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dropDownButton3.Appearance.Font")));
            this.dropDownButton3.Appearance.Options.UseFont = true;
            this.dropDownButton3.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton3.DropDownControl = this.activeDirectoryPopupMenu;
            this.dropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton3.Image")));
            this.dropDownButton3.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.dropDownButton3.MenuManager = this.barManager1;
            this.dropDownButton3.Name = "dropDownButton3";
            // 
            // activeDirectoryPopupMenu
            // 
            this.activeDirectoryPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewConfiguration),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditConfiguration),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeleteConfiguration, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCloneConfiguration),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImport, true)});
            this.activeDirectoryPopupMenu.Manager = this.barManager1;
            this.activeDirectoryPopupMenu.Name = "activeDirectoryPopupMenu";
            this.activeDirectoryPopupMenu.Popup += new System.EventHandler(this.activeDirectoryPopupMenu_Popup);
            // 
            // configurationsGrid
            // 
            resources.ApplyResources(this.configurationsGrid, "configurationsGrid");
            this.configurationsGrid.MainView = this.configurationsListView;
            this.configurationsGrid.MenuManager = this.barManager1;
            this.configurationsGrid.Name = "configurationsGrid";
            this.configurationsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.configurationsListView});
            // 
            // configurationsListView
            // 
            this.configurationsListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.directoryTypeGridColumn});
            resources.ApplyResources(this.configurationsListView, "configurationsListView");
            this.configurationsListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.configurationsListView.GridControl = this.configurationsGrid;
            this.configurationsListView.Name = "configurationsListView";
            this.configurationsListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.configurationsListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.configurationsListView.OptionsBehavior.Editable = false;
            this.configurationsListView.OptionsCustomization.AllowFilter = false;
            this.configurationsListView.OptionsCustomization.AllowGroup = false;
            this.configurationsListView.OptionsDetail.EnableMasterViewMode = false;
            this.configurationsListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.configurationsListView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.configurationsListView.OptionsView.ShowGroupPanel = false;
            this.configurationsListView.OptionsView.ShowIndicator = false;
            this.configurationsListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.configurationsListView_SelectionChanged);
            this.configurationsListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.configurationsListView_FocusedRowChanged);
            this.configurationsListView.DoubleClick += new System.EventHandler(this.configurationsListView_DoubleClick);
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            // 
            // directoryTypeGridColumn
            // 
            resources.ApplyResources(this.directoryTypeGridColumn, "directoryTypeGridColumn");
            this.directoryTypeGridColumn.FieldName = "DirectoryTypeUserReadable";
            this.directoryTypeGridColumn.Name = "directoryTypeGridColumn";
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Controls.Add(this.propertyGrid);
            this.optionsTabPage.Controls.Add(this.dropDownButton2);
            this.optionsTabPage.Name = "optionsTabPage";
            resources.ApplyResources(this.optionsTabPage, "optionsTabPage");
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid.Appearance.Font")));
            this.propertyGrid.Appearance.Options.UseFont = true;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.ShowCategories = true;
            // 
            // dropDownButton2
            // 
            resources.ApplyResources(this.dropDownButton2, "dropDownButton2");
            this.dropDownButton2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dropDownButton2.Appearance.Font")));
            this.dropDownButton2.Appearance.Options.UseFont = true;
            this.dropDownButton2.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton2.DropDownControl = this.optionsPopupMenu;
            this.dropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton2.Image")));
            this.dropDownButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.dropDownButton2.MenuManager = this.barManager1;
            this.dropDownButton2.Name = "dropDownButton2";
            // 
            // optionsPopupMenu
            // 
            this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonGeneratePermissionsReport)});
            this.optionsPopupMenu.Manager = this.barManager1;
            this.optionsPopupMenu.Name = "optionsPopupMenu";
            this.optionsPopupMenu.Popup += new System.EventHandler(this.optionsPopupMenu_Popup);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.userManagementTabControl);
            this.panelControl1.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // UserManagementForm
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
            this.Name = "UserManagementForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserManagementFormNew_FormClosing);
            this.Load += new System.EventHandler(this.UserManagementFormNew_Load);
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsFilterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupMembersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupMembersListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupMembersPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userManagementTabControl)).EndInit();
            this.userManagementTabControl.ResumeLayout(false);
            this.usersTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.usersFilterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersListView)).EndInit();
            this.userGroupsTabPage.ResumeLayout(false);
            this.activeDirectoryTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.activeDirectoryPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationsListView)).EndInit();
            this.optionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer usersFilterTimer;
        private System.Windows.Forms.Timer userGroupsFilterTimer;
        private DevExpress.XtraBars.PopupMenu usersPopupMenu;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl userManagementTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage usersTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage userGroupsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage activeDirectoryTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage optionsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonClose;
        private DevExpress.XtraBars.PopupMenu userGroupsPopupMenu;
        private DevExpress.XtraBars.PopupMenu userGroupMembersPopupMenu;
        private DevExpress.XtraBars.PopupMenu activeDirectoryPopupMenu;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton dropDownButton1;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton dropDownButton2;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl splitContainerControl1;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton dropDownButton4;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton dropDownButton5;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton dropDownButton3;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl usersGrid;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView usersListView;
        private DevExpress.XtraBars.BarButtonItem buttonNewUser;
        private DevExpress.XtraBars.BarButtonItem buttonEditUser;
        private DevExpress.XtraBars.BarButtonItem buttonDeleteUser;
        private DevExpress.XtraBars.BarButtonItem buttonNewGroup;
        private DevExpress.XtraBars.BarButtonItem buttonEditGroup;
        private DevExpress.XtraBars.BarButtonItem buttonDeleteGroup;
        private DevExpress.XtraBars.BarButtonItem buttonAddExistingUser;
        private DevExpress.XtraBars.BarButtonItem buttonRemoveUserFromGroup;
        private DevExpress.XtraBars.BarButtonItem buttonEditGroupMember;
        private DevExpress.XtraBars.BarButtonItem buttonDeleteGroupMember;
        private DevExpress.XtraBars.BarButtonItem buttonNewConfiguration;
        private DevExpress.XtraBars.BarButtonItem buttonEditConfiguration;
        private DevExpress.XtraBars.BarButtonItem buttonDeleteConfiguration;
        private DevExpress.XtraBars.BarButtonItem buttonCloneConfiguration;
        private DevExpress.XtraBars.BarButtonItem buttonImport;
        private DevExpress.XtraBars.BarButtonItem buttonGeneratePermissionsReport;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl userGroupMembersGrid;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView userGroupMembersListView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl userGroupsGrid;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView userGroupsListView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl configurationsGrid;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView configurationsListView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraBars.BarButtonItem projectSettingsToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn directoryTypeGridColumn;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit usersFilterTextBox;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit userGroupsFilterTextBox;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
    }
}
