namespace SybeNix.Main.UI.UserManagement
	{
	partial class UserGroupEditForm
		{
		private System.ComponentModel.IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label11;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit isActiveCheckBox;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonAddExistingUser;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemoveUser;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
		private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
		private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit categoryComboBox;
		private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit roleComboBox;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl usersGrid;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView usersListView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit ldapConfigurationComboBoxEdit;
		private SybeNix.Main.Helper.ExtendedControl.LineUserControl ldapLineControl;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl ldapLabelControl;

		protected override void Dispose(bool disposing)
			{
			if (disposing && components != null)
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupEditForm));
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.label11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.nameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.isActiveCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.buttonAddExistingUser = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonRemoveUser = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
			this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.ldapLineControl = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
			this.ldapConfigurationComboBoxEdit = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.categoryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.roleComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.ldapLabelControl = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.usersGrid = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
			this.usersListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ldapConfigurationComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roleComboBox.Properties)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.usersGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.usersListView)).BeginInit();
			this.informationTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
			this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
			this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.DisabledImage")));
			this.label11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label11.Appearance.Font")));
			this.label11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label11.Appearance.GradientMode")));
			this.label11.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.HoverImage")));
			this.label11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.Image")));
			this.label11.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.PressedImage")));
			this.label11.Name = "label11";
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Bold = false;
			this.nameTextBox.CueText = null;
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Properties.AccessibleDescription = resources.GetString("nameTextBox.Properties.AccessibleDescription");
			this.nameTextBox.Properties.AccessibleName = resources.GetString("nameTextBox.Properties.AccessibleName");
			this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
			this.nameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameTextBox.Properties.Appearance.GradientMode")));
			this.nameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameTextBox.Properties.Appearance.Image")));
			this.nameTextBox.Properties.Appearance.Options.UseFont = true;
			this.nameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextBox.Properties.AutoHeight")));
			this.nameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("nameTextBox.Properties.Mask.AutoComplete")));
			this.nameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.BeepOnError")));
			this.nameTextBox.Properties.Mask.EditMask = resources.GetString("nameTextBox.Properties.Mask.EditMask");
			this.nameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.nameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("nameTextBox.Properties.Mask.MaskType")));
			this.nameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameTextBox.Properties.Mask.PlaceHolder")));
			this.nameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.SaveLiteral")));
			this.nameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.ShowPlaceHolders")));
			this.nameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
			this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
			this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
			this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
			this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
			this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
			this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
			this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
			this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
			this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
			this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
			this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
			this.label1.Name = "label1";
			// 
			// isActiveCheckBox
			// 
			resources.ApplyResources(this.isActiveCheckBox, "isActiveCheckBox");
			this.isActiveCheckBox.Name = "isActiveCheckBox";
			this.isActiveCheckBox.Properties.AccessibleDescription = resources.GetString("isActiveCheckBox.Properties.AccessibleDescription");
			this.isActiveCheckBox.Properties.AccessibleName = resources.GetString("isActiveCheckBox.Properties.AccessibleName");
			this.isActiveCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isActiveCheckBox.Properties.Appearance.Font")));
			this.isActiveCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("isActiveCheckBox.Properties.Appearance.GradientMode")));
			this.isActiveCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("isActiveCheckBox.Properties.Appearance.Image")));
			this.isActiveCheckBox.Properties.Appearance.Options.UseFont = true;
			this.isActiveCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("isActiveCheckBox.Properties.AutoHeight")));
			this.isActiveCheckBox.Properties.AutoWidth = true;
			this.isActiveCheckBox.Properties.Caption = resources.GetString("isActiveCheckBox.Properties.Caption");
			this.isActiveCheckBox.Properties.DisplayValueChecked = resources.GetString("isActiveCheckBox.Properties.DisplayValueChecked");
			this.isActiveCheckBox.Properties.DisplayValueGrayed = resources.GetString("isActiveCheckBox.Properties.DisplayValueGrayed");
			this.isActiveCheckBox.Properties.DisplayValueUnchecked = resources.GetString("isActiveCheckBox.Properties.DisplayValueUnchecked");
			// 
			// buttonAddExistingUser
			// 
			resources.ApplyResources(this.buttonAddExistingUser, "buttonAddExistingUser");
			this.buttonAddExistingUser.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAddExistingUser.Appearance.Font")));
			this.buttonAddExistingUser.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonAddExistingUser.Appearance.GradientMode")));
			this.buttonAddExistingUser.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddExistingUser.Appearance.Image")));
			this.buttonAddExistingUser.Appearance.Options.UseFont = true;
			this.buttonAddExistingUser.Name = "buttonAddExistingUser";
			this.buttonAddExistingUser.WantDrawFocusRectangle = true;
			this.buttonAddExistingUser.Click += new System.EventHandler(this.buttonAddExistingUser_Click);
			// 
			// buttonRemoveUser
			// 
			resources.ApplyResources(this.buttonRemoveUser, "buttonRemoveUser");
			this.buttonRemoveUser.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemoveUser.Appearance.Font")));
			this.buttonRemoveUser.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonRemoveUser.Appearance.GradientMode")));
			this.buttonRemoveUser.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveUser.Appearance.Image")));
			this.buttonRemoveUser.Appearance.Options.UseFont = true;
			this.buttonRemoveUser.Name = "buttonRemoveUser";
			this.buttonRemoveUser.WantDrawFocusRectangle = true;
			this.buttonRemoveUser.Click += new System.EventHandler(this.buttonRemoveUser_Click);
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
			this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.xtraTabControl1);
			this.panelControl1.Controls.Add(this.buttonCancel);
			this.panelControl1.Controls.Add(this.buttonOK);
			this.panelControl1.Name = "panelControl1";
			// 
			// xtraTabControl1
			// 
			resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
			this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
			this.xtraTabControl1.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabControl1.AppearancePage.Header.GradientMode")));
			this.xtraTabControl1.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Image")));
			this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage1,
				this.xtraTabPage2,
				this.informationTabPage});
			// 
			// xtraTabPage1
			// 
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
			this.xtraTabPage1.Controls.Add(this.ldapLineControl);
			this.xtraTabPage1.Controls.Add(this.ldapConfigurationComboBoxEdit);
			this.xtraTabPage1.Controls.Add(this.categoryComboBox);
			this.xtraTabPage1.Controls.Add(this.roleComboBox);
			this.xtraTabPage1.Controls.Add(this.nameTextBox);
			this.xtraTabPage1.Controls.Add(this.ldapLabelControl);
			this.xtraTabPage1.Controls.Add(this.label11);
			this.xtraTabPage1.Controls.Add(this.isActiveCheckBox);
			this.xtraTabPage1.Controls.Add(this.label1);
			this.xtraTabPage1.Controls.Add(this.label2);
			this.xtraTabPage1.Name = "xtraTabPage1";
			// 
			// ldapLineControl
			// 
			resources.ApplyResources(this.ldapLineControl, "ldapLineControl");
			this.ldapLineControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapLineControl.Appearance.Font")));
			this.ldapLineControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ldapLineControl.Appearance.GradientMode")));
			this.ldapLineControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ldapLineControl.Appearance.Image")));
			this.ldapLineControl.Appearance.Options.UseFont = true;
			this.ldapLineControl.Name = "ldapLineControl";
			this.ldapLineControl.TabStop = false;
			// 
			// ldapConfigurationComboBoxEdit
			// 
			resources.ApplyResources(this.ldapConfigurationComboBoxEdit, "ldapConfigurationComboBoxEdit");
			this.ldapConfigurationComboBoxEdit.Name = "ldapConfigurationComboBoxEdit";
			this.ldapConfigurationComboBoxEdit.Properties.AccessibleDescription = resources.GetString("ldapConfigurationComboBoxEdit.Properties.AccessibleDescription");
			this.ldapConfigurationComboBoxEdit.Properties.AccessibleName = resources.GetString("ldapConfigurationComboBoxEdit.Properties.AccessibleName");
			this.ldapConfigurationComboBoxEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.Appearance.Font")));
			this.ldapConfigurationComboBoxEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.Appearance.GradientMode")));
			this.ldapConfigurationComboBoxEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.Appearance.Image")));
			this.ldapConfigurationComboBoxEdit.Properties.Appearance.Options.UseFont = true;
			this.ldapConfigurationComboBoxEdit.Properties.AutoHeight = ((bool)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.AutoHeight")));
			this.ldapConfigurationComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.Buttons"))))});
			this.ldapConfigurationComboBoxEdit.Properties.DropDownRows = 20;
			this.ldapConfigurationComboBoxEdit.Properties.NullValuePrompt = resources.GetString("ldapConfigurationComboBoxEdit.Properties.NullValuePrompt");
			this.ldapConfigurationComboBoxEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ldapConfigurationComboBoxEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.ldapConfigurationComboBoxEdit.Properties.ReadOnly = true;
			this.ldapConfigurationComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// categoryComboBox
			// 
			resources.ApplyResources(this.categoryComboBox, "categoryComboBox");
			this.categoryComboBox.Name = "categoryComboBox";
			this.categoryComboBox.Properties.AccessibleDescription = resources.GetString("categoryComboBox.Properties.AccessibleDescription");
			this.categoryComboBox.Properties.AccessibleName = resources.GetString("categoryComboBox.Properties.AccessibleName");
			this.categoryComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("categoryComboBox.Properties.Appearance.Font")));
			this.categoryComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("categoryComboBox.Properties.Appearance.GradientMode")));
			this.categoryComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("categoryComboBox.Properties.Appearance.Image")));
			this.categoryComboBox.Properties.Appearance.Options.UseFont = true;
			this.categoryComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("categoryComboBox.Properties.AutoHeight")));
			this.categoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("categoryComboBox.Properties.Buttons"))))});
			this.categoryComboBox.Properties.DropDownRows = 20;
			this.categoryComboBox.Properties.NullValuePrompt = resources.GetString("categoryComboBox.Properties.NullValuePrompt");
			this.categoryComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("categoryComboBox.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// roleComboBox
			// 
			resources.ApplyResources(this.roleComboBox, "roleComboBox");
			this.roleComboBox.Name = "roleComboBox";
			this.roleComboBox.Properties.AccessibleDescription = resources.GetString("roleComboBox.Properties.AccessibleDescription");
			this.roleComboBox.Properties.AccessibleName = resources.GetString("roleComboBox.Properties.AccessibleName");
			this.roleComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("roleComboBox.Properties.Appearance.Font")));
			this.roleComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("roleComboBox.Properties.Appearance.GradientMode")));
			this.roleComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("roleComboBox.Properties.Appearance.Image")));
			this.roleComboBox.Properties.Appearance.Options.UseFont = true;
			this.roleComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("roleComboBox.Properties.AutoHeight")));
			this.roleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("roleComboBox.Properties.Buttons"))))});
			this.roleComboBox.Properties.DropDownRows = 20;
			this.roleComboBox.Properties.NullValuePrompt = resources.GetString("roleComboBox.Properties.NullValuePrompt");
			this.roleComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("roleComboBox.Properties.NullValuePromptShowForEmptyValue")));
			this.roleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// ldapLabelControl
			// 
			resources.ApplyResources(this.ldapLabelControl, "ldapLabelControl");
			this.ldapLabelControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ldapLabelControl.Appearance.DisabledImage")));
			this.ldapLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ldapLabelControl.Appearance.Font")));
			this.ldapLabelControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ldapLabelControl.Appearance.GradientMode")));
			this.ldapLabelControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("ldapLabelControl.Appearance.HoverImage")));
			this.ldapLabelControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ldapLabelControl.Appearance.Image")));
			this.ldapLabelControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("ldapLabelControl.Appearance.PressedImage")));
			this.ldapLabelControl.Name = "ldapLabelControl";
			// 
			// xtraTabPage2
			// 
			resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
			this.xtraTabPage2.Controls.Add(this.usersGrid);
			this.xtraTabPage2.Controls.Add(this.buttonAddExistingUser);
			this.xtraTabPage2.Controls.Add(this.buttonRemoveUser);
			this.xtraTabPage2.Name = "xtraTabPage2";
			// 
			// usersGrid
			// 
			resources.ApplyResources(this.usersGrid, "usersGrid");
			this.usersGrid.EmbeddedNavigator.AccessibleDescription = resources.GetString("usersGrid.EmbeddedNavigator.AccessibleDescription");
			this.usersGrid.EmbeddedNavigator.AccessibleName = resources.GetString("usersGrid.EmbeddedNavigator.AccessibleName");
			this.usersGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("usersGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.usersGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("usersGrid.EmbeddedNavigator.Anchor")));
			this.usersGrid.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("usersGrid.EmbeddedNavigator.BackgroundImage")));
			this.usersGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("usersGrid.EmbeddedNavigator.BackgroundImageLayout")));
			this.usersGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("usersGrid.EmbeddedNavigator.ImeMode")));
			this.usersGrid.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("usersGrid.EmbeddedNavigator.MaximumSize")));
			this.usersGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("usersGrid.EmbeddedNavigator.TextLocation")));
			this.usersGrid.EmbeddedNavigator.ToolTip = resources.GetString("usersGrid.EmbeddedNavigator.ToolTip");
			this.usersGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("usersGrid.EmbeddedNavigator.ToolTipIconType")));
			this.usersGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("usersGrid.EmbeddedNavigator.ToolTipTitle");
			this.usersGrid.MainView = this.usersListView;
			this.usersGrid.Name = "usersGrid";
			this.usersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.usersListView});
			// 
			// usersListView
			// 
			resources.ApplyResources(this.usersListView, "usersListView");
			this.usersListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn10,
				this.gridColumn1,
				this.gridColumn2,
				this.gridColumn3});
			this.usersListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.usersListView.GridControl = this.usersGrid;
			this.usersListView.GroupCount = 1;
			this.usersListView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
			this.usersListView.Name = "usersListView";
			this.usersListView.OptionsBehavior.AllowIncrementalSearch = true;
			this.usersListView.OptionsBehavior.AutoExpandAllGroups = true;
			this.usersListView.OptionsBehavior.Editable = false;
			this.usersListView.OptionsCustomization.AllowFilter = false;
			this.usersListView.OptionsCustomization.AllowGroup = false;
			this.usersListView.OptionsDetail.EnableMasterViewMode = false;
			this.usersListView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.usersListView.OptionsSelection.MultiSelect = true;
			this.usersListView.OptionsView.EnableAppearanceEvenRow = true;
			this.usersListView.OptionsView.ShowGroupPanel = false;
			this.usersListView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.usersListView.OptionsView.ShowIndicator = false;
			this.usersListView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.usersListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.usersListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.usersListView_SelectionChanged);
			this.usersListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.usersListView_FocusedRowChanged);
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
			// informationTabPage
			// 
			resources.ApplyResources(this.informationTabPage, "informationTabPage");
			this.informationTabPage.Controls.Add(this.propertyGrid);
			this.informationTabPage.Name = "informationTabPage";
			// 
			// propertyGrid
			// 
			resources.ApplyResources(this.propertyGrid, "propertyGrid");
			this.propertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid.Appearance.Font")));
			this.propertyGrid.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("propertyGrid.Appearance.GradientMode")));
			this.propertyGrid.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("propertyGrid.Appearance.Image")));
			this.propertyGrid.Appearance.Options.UseFont = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.SelectedObjects = new object[0];
			// 
			// UserGroupEditForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("UserGroupEditForm.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("UserGroupEditForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("UserGroupEditForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panelControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserGroupEditForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.userGroupEditForm_FormClosing);
			this.Load += new System.EventHandler(this.userGroupEditForm_Load);
			this.Shown += new System.EventHandler(this.userGroupEditForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ldapConfigurationComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roleComboBox.Properties)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.usersGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.usersListView)).EndInit();
			this.informationTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
			}
		}
	}
