namespace SybeNix.Main.EMail
{
	partial class SmtpConfigurationForm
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmtpConfigurationForm));
			this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.enableSslCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.myLabelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.useDefaultCredentialsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.defaultEMailTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.domainTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.defaultNameTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.passwordTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.portTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.userTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.smtpServerTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.myLabelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.SubjectLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
			this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.enableSslCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.useDefaultCredentialsCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.defaultEMailTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.domainTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.defaultNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.portTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smtpServerTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelControl1.Appearance.FontSizeDelta")));
			this.panelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelControl1.Appearance.FontStyleDelta")));
			this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
			this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.enableSslCheckEdit);
			this.panelControl1.Controls.Add(this.myLabelControl6);
			this.panelControl1.Controls.Add(this.useDefaultCredentialsCheckEdit);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.myLabelControl4);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.buttonOK);
			this.panelControl1.Controls.Add(this.defaultEMailTextEdit);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Controls.Add(this.domainTextEdit);
			this.panelControl1.Controls.Add(this.label3);
			this.panelControl1.Controls.Add(this.defaultNameTextEdit);
			this.panelControl1.Controls.Add(this.passwordTextEdit);
			this.panelControl1.Controls.Add(this.label2);
			this.panelControl1.Controls.Add(this.portTextEdit);
			this.panelControl1.Controls.Add(this.userTextEdit);
			this.panelControl1.Controls.Add(this.label1);
			this.panelControl1.Controls.Add(this.buttonCancel);
			this.panelControl1.Controls.Add(this.smtpServerTextEdit);
			this.panelControl1.Controls.Add(this.myLabelControl5);
			this.panelControl1.Controls.Add(this.SubjectLabel);
			this.panelControl1.Name = "panelControl1";
			// 
			// enableSslCheckEdit
			// 
			resources.ApplyResources(this.enableSslCheckEdit, "enableSslCheckEdit");
			this.enableSslCheckEdit.Name = "enableSslCheckEdit";
			this.enableSslCheckEdit.Properties.AccessibleDescription = resources.GetString("enableSslCheckEdit.Properties.AccessibleDescription");
			this.enableSslCheckEdit.Properties.AccessibleName = resources.GetString("enableSslCheckEdit.Properties.AccessibleName");
			this.enableSslCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("enableSslCheckEdit.Properties.Appearance.Font")));
			this.enableSslCheckEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("enableSslCheckEdit.Properties.Appearance.FontSizeDelta")));
			this.enableSslCheckEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("enableSslCheckEdit.Properties.Appearance.FontStyleDelta")));
			this.enableSslCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("enableSslCheckEdit.Properties.Appearance.GradientMode")));
			this.enableSslCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("enableSslCheckEdit.Properties.Appearance.Image")));
			this.enableSslCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.enableSslCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("enableSslCheckEdit.Properties.AutoHeight")));
			this.enableSslCheckEdit.Properties.AutoWidth = true;
			this.enableSslCheckEdit.Properties.Caption = resources.GetString("enableSslCheckEdit.Properties.Caption");
			this.enableSslCheckEdit.Properties.DisplayValueChecked = resources.GetString("enableSslCheckEdit.Properties.DisplayValueChecked");
			this.enableSslCheckEdit.Properties.DisplayValueGrayed = resources.GetString("enableSslCheckEdit.Properties.DisplayValueGrayed");
			this.enableSslCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("enableSslCheckEdit.Properties.DisplayValueUnchecked");
			// 
			// myLabelControl6
			// 
			resources.ApplyResources(this.myLabelControl6, "myLabelControl6");
			this.myLabelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl6.Appearance.Font")));
			this.myLabelControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("myLabelControl6.Appearance.FontSizeDelta")));
			this.myLabelControl6.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("myLabelControl6.Appearance.FontStyleDelta")));
			this.myLabelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl6.Appearance.ForeColor")));
			this.myLabelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl6.Appearance.GradientMode")));
			this.myLabelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl6.Appearance.Image")));
			this.myLabelControl6.Name = "myLabelControl6";
			// 
			// useDefaultCredentialsCheckEdit
			// 
			resources.ApplyResources(this.useDefaultCredentialsCheckEdit, "useDefaultCredentialsCheckEdit");
			this.useDefaultCredentialsCheckEdit.Name = "useDefaultCredentialsCheckEdit";
			this.useDefaultCredentialsCheckEdit.Properties.AccessibleDescription = resources.GetString("useDefaultCredentialsCheckEdit.Properties.AccessibleDescription");
			this.useDefaultCredentialsCheckEdit.Properties.AccessibleName = resources.GetString("useDefaultCredentialsCheckEdit.Properties.AccessibleName");
			this.useDefaultCredentialsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useDefaultCredentialsCheckEdit.Properties.Appearance.Font")));
			this.useDefaultCredentialsCheckEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("useDefaultCredentialsCheckEdit.Properties.Appearance.FontSizeDelta")));
			this.useDefaultCredentialsCheckEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("useDefaultCredentialsCheckEdit.Properties.Appearance.FontStyleDelta")));
			this.useDefaultCredentialsCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("useDefaultCredentialsCheckEdit.Properties.Appearance.GradientMode")));
			this.useDefaultCredentialsCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("useDefaultCredentialsCheckEdit.Properties.Appearance.Image")));
			this.useDefaultCredentialsCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.useDefaultCredentialsCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("useDefaultCredentialsCheckEdit.Properties.AutoHeight")));
			this.useDefaultCredentialsCheckEdit.Properties.AutoWidth = true;
			this.useDefaultCredentialsCheckEdit.Properties.Caption = resources.GetString("useDefaultCredentialsCheckEdit.Properties.Caption");
			this.useDefaultCredentialsCheckEdit.Properties.DisplayValueChecked = resources.GetString("useDefaultCredentialsCheckEdit.Properties.DisplayValueChecked");
			this.useDefaultCredentialsCheckEdit.Properties.DisplayValueGrayed = resources.GetString("useDefaultCredentialsCheckEdit.Properties.DisplayValueGrayed");
			this.useDefaultCredentialsCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("useDefaultCredentialsCheckEdit.Properties.DisplayValueUnchecked");
			this.useDefaultCredentialsCheckEdit.CheckedChanged += new System.EventHandler(this.useDefaultCredentialsCheckEdit_CheckedChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
			this.labelControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl3.Appearance.FontStyleDelta")));
			this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
			this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
			this.labelControl3.Name = "labelControl3";
			// 
			// myLabelControl4
			// 
			resources.ApplyResources(this.myLabelControl4, "myLabelControl4");
			this.myLabelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl4.Appearance.Font")));
			this.myLabelControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("myLabelControl4.Appearance.FontSizeDelta")));
			this.myLabelControl4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("myLabelControl4.Appearance.FontStyleDelta")));
			this.myLabelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl4.Appearance.GradientMode")));
			this.myLabelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl4.Appearance.Image")));
			this.myLabelControl4.Name = "myLabelControl4";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
			this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
			this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
			this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
			this.labelControl1.Name = "labelControl1";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			this.buttonOK.Appearance.FontSizeDelta = ((int)(resources.GetObject("buttonOK.Appearance.FontSizeDelta")));
			this.buttonOK.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("buttonOK.Appearance.FontStyleDelta")));
			this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
			this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// defaultEMailTextEdit
			// 
			resources.ApplyResources(this.defaultEMailTextEdit, "defaultEMailTextEdit");
			this.defaultEMailTextEdit.Bold = false;
			this.defaultEMailTextEdit.Name = "defaultEMailTextEdit";
			this.defaultEMailTextEdit.Properties.AccessibleDescription = resources.GetString("defaultEMailTextEdit.Properties.AccessibleDescription");
			this.defaultEMailTextEdit.Properties.AccessibleName = resources.GetString("defaultEMailTextEdit.Properties.AccessibleName");
			this.defaultEMailTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultEMailTextEdit.Properties.Appearance.Font")));
			this.defaultEMailTextEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("defaultEMailTextEdit.Properties.Appearance.FontSizeDelta")));
			this.defaultEMailTextEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("defaultEMailTextEdit.Properties.Appearance.FontStyleDelta")));
			this.defaultEMailTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultEMailTextEdit.Properties.Appearance.GradientMode")));
			this.defaultEMailTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultEMailTextEdit.Properties.Appearance.Image")));
			this.defaultEMailTextEdit.Properties.Appearance.Options.UseFont = true;
			this.defaultEMailTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("defaultEMailTextEdit.Properties.AutoHeight")));
			this.defaultEMailTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.AutoComplete")));
			this.defaultEMailTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.BeepOnError")));
			this.defaultEMailTextEdit.Properties.Mask.EditMask = resources.GetString("defaultEMailTextEdit.Properties.Mask.EditMask");
			this.defaultEMailTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.defaultEMailTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.MaskType")));
			this.defaultEMailTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.PlaceHolder")));
			this.defaultEMailTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.SaveLiteral")));
			this.defaultEMailTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.defaultEMailTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("defaultEMailTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.defaultEMailTextEdit.Properties.NullValuePrompt = resources.GetString("defaultEMailTextEdit.Properties.NullValuePrompt");
			this.defaultEMailTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("defaultEMailTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.defaultEMailTextEdit.EditValueChanged += new System.EventHandler(this.defaultEMailTextEdit_EditValueChanged);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
			this.labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
			this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
			this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
			this.labelControl2.Name = "labelControl2";
			// 
			// domainTextEdit
			// 
			resources.ApplyResources(this.domainTextEdit, "domainTextEdit");
			this.domainTextEdit.Bold = false;
			this.domainTextEdit.Name = "domainTextEdit";
			this.domainTextEdit.Properties.AccessibleDescription = resources.GetString("domainTextEdit.Properties.AccessibleDescription");
			this.domainTextEdit.Properties.AccessibleName = resources.GetString("domainTextEdit.Properties.AccessibleName");
			this.domainTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("domainTextEdit.Properties.Appearance.Font")));
			this.domainTextEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("domainTextEdit.Properties.Appearance.FontSizeDelta")));
			this.domainTextEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("domainTextEdit.Properties.Appearance.FontStyleDelta")));
			this.domainTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("domainTextEdit.Properties.Appearance.GradientMode")));
			this.domainTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("domainTextEdit.Properties.Appearance.Image")));
			this.domainTextEdit.Properties.Appearance.Options.UseFont = true;
			this.domainTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("domainTextEdit.Properties.AutoHeight")));
			this.domainTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("domainTextEdit.Properties.Mask.AutoComplete")));
			this.domainTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("domainTextEdit.Properties.Mask.BeepOnError")));
			this.domainTextEdit.Properties.Mask.EditMask = resources.GetString("domainTextEdit.Properties.Mask.EditMask");
			this.domainTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("domainTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.domainTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("domainTextEdit.Properties.Mask.MaskType")));
			this.domainTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("domainTextEdit.Properties.Mask.PlaceHolder")));
			this.domainTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("domainTextEdit.Properties.Mask.SaveLiteral")));
			this.domainTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("domainTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.domainTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("domainTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.domainTextEdit.Properties.NullValuePrompt = resources.GetString("domainTextEdit.Properties.NullValuePrompt");
			this.domainTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("domainTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.domainTextEdit.EditValueChanged += new System.EventHandler(this.domainTextEdit_EditValueChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
			this.label3.Appearance.FontSizeDelta = ((int)(resources.GetObject("label3.Appearance.FontSizeDelta")));
			this.label3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("label3.Appearance.FontStyleDelta")));
			this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
			this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
			this.label3.Name = "label3";
			// 
			// defaultNameTextEdit
			// 
			resources.ApplyResources(this.defaultNameTextEdit, "defaultNameTextEdit");
			this.defaultNameTextEdit.Bold = false;
			this.defaultNameTextEdit.Name = "defaultNameTextEdit";
			this.defaultNameTextEdit.Properties.AccessibleDescription = resources.GetString("defaultNameTextEdit.Properties.AccessibleDescription");
			this.defaultNameTextEdit.Properties.AccessibleName = resources.GetString("defaultNameTextEdit.Properties.AccessibleName");
			this.defaultNameTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultNameTextEdit.Properties.Appearance.Font")));
			this.defaultNameTextEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("defaultNameTextEdit.Properties.Appearance.FontSizeDelta")));
			this.defaultNameTextEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("defaultNameTextEdit.Properties.Appearance.FontStyleDelta")));
			this.defaultNameTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultNameTextEdit.Properties.Appearance.GradientMode")));
			this.defaultNameTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultNameTextEdit.Properties.Appearance.Image")));
			this.defaultNameTextEdit.Properties.Appearance.Options.UseFont = true;
			this.defaultNameTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("defaultNameTextEdit.Properties.AutoHeight")));
			this.defaultNameTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("defaultNameTextEdit.Properties.Mask.AutoComplete")));
			this.defaultNameTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("defaultNameTextEdit.Properties.Mask.BeepOnError")));
			this.defaultNameTextEdit.Properties.Mask.EditMask = resources.GetString("defaultNameTextEdit.Properties.Mask.EditMask");
			this.defaultNameTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("defaultNameTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.defaultNameTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("defaultNameTextEdit.Properties.Mask.MaskType")));
			this.defaultNameTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("defaultNameTextEdit.Properties.Mask.PlaceHolder")));
			this.defaultNameTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("defaultNameTextEdit.Properties.Mask.SaveLiteral")));
			this.defaultNameTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("defaultNameTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.defaultNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("defaultNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.defaultNameTextEdit.Properties.NullValuePrompt = resources.GetString("defaultNameTextEdit.Properties.NullValuePrompt");
			this.defaultNameTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("defaultNameTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.defaultNameTextEdit.EditValueChanged += new System.EventHandler(this.defaultNameTextEdit_EditValueChanged);
			// 
			// passwordTextEdit
			// 
			resources.ApplyResources(this.passwordTextEdit, "passwordTextEdit");
			this.passwordTextEdit.Bold = false;
			this.passwordTextEdit.Name = "passwordTextEdit";
			this.passwordTextEdit.Properties.AccessibleDescription = resources.GetString("passwordTextEdit.Properties.AccessibleDescription");
			this.passwordTextEdit.Properties.AccessibleName = resources.GetString("passwordTextEdit.Properties.AccessibleName");
			this.passwordTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("passwordTextEdit.Properties.Appearance.Font")));
			this.passwordTextEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("passwordTextEdit.Properties.Appearance.FontSizeDelta")));
			this.passwordTextEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("passwordTextEdit.Properties.Appearance.FontStyleDelta")));
			this.passwordTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("passwordTextEdit.Properties.Appearance.GradientMode")));
			this.passwordTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("passwordTextEdit.Properties.Appearance.Image")));
			this.passwordTextEdit.Properties.Appearance.Options.UseFont = true;
			this.passwordTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("passwordTextEdit.Properties.AutoHeight")));
			this.passwordTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("passwordTextEdit.Properties.Mask.AutoComplete")));
			this.passwordTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("passwordTextEdit.Properties.Mask.BeepOnError")));
			this.passwordTextEdit.Properties.Mask.EditMask = resources.GetString("passwordTextEdit.Properties.Mask.EditMask");
			this.passwordTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("passwordTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.passwordTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("passwordTextEdit.Properties.Mask.MaskType")));
			this.passwordTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("passwordTextEdit.Properties.Mask.PlaceHolder")));
			this.passwordTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("passwordTextEdit.Properties.Mask.SaveLiteral")));
			this.passwordTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("passwordTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.passwordTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("passwordTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.passwordTextEdit.Properties.NullValuePrompt = resources.GetString("passwordTextEdit.Properties.NullValuePrompt");
			this.passwordTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("passwordTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.passwordTextEdit.Properties.UseSystemPasswordChar = true;
			this.passwordTextEdit.EditValueChanged += new System.EventHandler(this.passwordTextEdit_EditValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
			this.label2.Appearance.FontSizeDelta = ((int)(resources.GetObject("label2.Appearance.FontSizeDelta")));
			this.label2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("label2.Appearance.FontStyleDelta")));
			this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
			this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
			this.label2.Name = "label2";
			// 
			// portTextEdit
			// 
			resources.ApplyResources(this.portTextEdit, "portTextEdit");
			this.portTextEdit.Bold = false;
			this.portTextEdit.Name = "portTextEdit";
			this.portTextEdit.Properties.AccessibleDescription = resources.GetString("portTextEdit.Properties.AccessibleDescription");
			this.portTextEdit.Properties.AccessibleName = resources.GetString("portTextEdit.Properties.AccessibleName");
			this.portTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("portTextEdit.Properties.Appearance.Font")));
			this.portTextEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("portTextEdit.Properties.Appearance.FontSizeDelta")));
			this.portTextEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("portTextEdit.Properties.Appearance.FontStyleDelta")));
			this.portTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("portTextEdit.Properties.Appearance.GradientMode")));
			this.portTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("portTextEdit.Properties.Appearance.Image")));
			this.portTextEdit.Properties.Appearance.Options.UseFont = true;
			this.portTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("portTextEdit.Properties.AutoHeight")));
			this.portTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("portTextEdit.Properties.Mask.AutoComplete")));
			this.portTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("portTextEdit.Properties.Mask.BeepOnError")));
			this.portTextEdit.Properties.Mask.EditMask = resources.GetString("portTextEdit.Properties.Mask.EditMask");
			this.portTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("portTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.portTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("portTextEdit.Properties.Mask.MaskType")));
			this.portTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("portTextEdit.Properties.Mask.PlaceHolder")));
			this.portTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("portTextEdit.Properties.Mask.SaveLiteral")));
			this.portTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("portTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.portTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("portTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.portTextEdit.Properties.MaxLength = 5;
			this.portTextEdit.Properties.NullValuePrompt = resources.GetString("portTextEdit.Properties.NullValuePrompt");
			this.portTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("portTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.portTextEdit.EditValueChanged += new System.EventHandler(this.portTextEdit_EditValueChanged);
			// 
			// userTextEdit
			// 
			resources.ApplyResources(this.userTextEdit, "userTextEdit");
			this.userTextEdit.Bold = false;
			this.userTextEdit.Name = "userTextEdit";
			this.userTextEdit.Properties.AccessibleDescription = resources.GetString("userTextEdit.Properties.AccessibleDescription");
			this.userTextEdit.Properties.AccessibleName = resources.GetString("userTextEdit.Properties.AccessibleName");
			this.userTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userTextEdit.Properties.Appearance.Font")));
			this.userTextEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("userTextEdit.Properties.Appearance.FontSizeDelta")));
			this.userTextEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("userTextEdit.Properties.Appearance.FontStyleDelta")));
			this.userTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("userTextEdit.Properties.Appearance.GradientMode")));
			this.userTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("userTextEdit.Properties.Appearance.Image")));
			this.userTextEdit.Properties.Appearance.Options.UseFont = true;
			this.userTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("userTextEdit.Properties.AutoHeight")));
			this.userTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("userTextEdit.Properties.Mask.AutoComplete")));
			this.userTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("userTextEdit.Properties.Mask.BeepOnError")));
			this.userTextEdit.Properties.Mask.EditMask = resources.GetString("userTextEdit.Properties.Mask.EditMask");
			this.userTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("userTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.userTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("userTextEdit.Properties.Mask.MaskType")));
			this.userTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("userTextEdit.Properties.Mask.PlaceHolder")));
			this.userTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("userTextEdit.Properties.Mask.SaveLiteral")));
			this.userTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("userTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.userTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("userTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.userTextEdit.Properties.NullValuePrompt = resources.GetString("userTextEdit.Properties.NullValuePrompt");
			this.userTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("userTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.userTextEdit.EditValueChanged += new System.EventHandler(this.userTextEdit_EditValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
			this.label1.Appearance.FontSizeDelta = ((int)(resources.GetObject("label1.Appearance.FontSizeDelta")));
			this.label1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("label1.Appearance.FontStyleDelta")));
			this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
			this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
			this.label1.Name = "label1";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			this.buttonCancel.Appearance.FontSizeDelta = ((int)(resources.GetObject("buttonCancel.Appearance.FontSizeDelta")));
			this.buttonCancel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("buttonCancel.Appearance.FontStyleDelta")));
			this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
			this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// smtpServerTextEdit
			// 
			resources.ApplyResources(this.smtpServerTextEdit, "smtpServerTextEdit");
			this.smtpServerTextEdit.Bold = false;
			this.smtpServerTextEdit.Name = "smtpServerTextEdit";
			this.smtpServerTextEdit.Properties.AccessibleDescription = resources.GetString("smtpServerTextEdit.Properties.AccessibleDescription");
			this.smtpServerTextEdit.Properties.AccessibleName = resources.GetString("smtpServerTextEdit.Properties.AccessibleName");
			this.smtpServerTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("smtpServerTextEdit.Properties.Appearance.Font")));
			this.smtpServerTextEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("smtpServerTextEdit.Properties.Appearance.FontSizeDelta")));
			this.smtpServerTextEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("smtpServerTextEdit.Properties.Appearance.FontStyleDelta")));
			this.smtpServerTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("smtpServerTextEdit.Properties.Appearance.GradientMode")));
			this.smtpServerTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("smtpServerTextEdit.Properties.Appearance.Image")));
			this.smtpServerTextEdit.Properties.Appearance.Options.UseFont = true;
			this.smtpServerTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("smtpServerTextEdit.Properties.AutoHeight")));
			this.smtpServerTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("smtpServerTextEdit.Properties.Mask.AutoComplete")));
			this.smtpServerTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("smtpServerTextEdit.Properties.Mask.BeepOnError")));
			this.smtpServerTextEdit.Properties.Mask.EditMask = resources.GetString("smtpServerTextEdit.Properties.Mask.EditMask");
			this.smtpServerTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("smtpServerTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.smtpServerTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("smtpServerTextEdit.Properties.Mask.MaskType")));
			this.smtpServerTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("smtpServerTextEdit.Properties.Mask.PlaceHolder")));
			this.smtpServerTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("smtpServerTextEdit.Properties.Mask.SaveLiteral")));
			this.smtpServerTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("smtpServerTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.smtpServerTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("smtpServerTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.smtpServerTextEdit.Properties.NullValuePrompt = resources.GetString("smtpServerTextEdit.Properties.NullValuePrompt");
			this.smtpServerTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("smtpServerTextEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.smtpServerTextEdit.EditValueChanged += new System.EventHandler(this.smtpServerTextEdit_EditValueChanged);
			// 
			// myLabelControl5
			// 
			resources.ApplyResources(this.myLabelControl5, "myLabelControl5");
			this.myLabelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl5.Appearance.Font")));
			this.myLabelControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("myLabelControl5.Appearance.FontSizeDelta")));
			this.myLabelControl5.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("myLabelControl5.Appearance.FontStyleDelta")));
			this.myLabelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl5.Appearance.GradientMode")));
			this.myLabelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl5.Appearance.Image")));
			this.myLabelControl5.Name = "myLabelControl5";
			// 
			// SubjectLabel
			// 
			resources.ApplyResources(this.SubjectLabel, "SubjectLabel");
			this.SubjectLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SubjectLabel.Appearance.Font")));
			this.SubjectLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("SubjectLabel.Appearance.FontSizeDelta")));
			this.SubjectLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("SubjectLabel.Appearance.FontStyleDelta")));
			this.SubjectLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SubjectLabel.Appearance.GradientMode")));
			this.SubjectLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SubjectLabel.Appearance.Image")));
			this.SubjectLabel.Name = "SubjectLabel";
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
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
			this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
			this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
			this.barDockControlTop.CausesValidation = false;
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
			this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
			this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
			this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
			this.barDockControlBottom.CausesValidation = false;
			// 
			// barDockControlLeft
			// 
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
			this.barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
			this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
			this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
			this.barDockControlLeft.CausesValidation = false;
			// 
			// barDockControlRight
			// 
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
			this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
			this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
			this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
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
			// SmtpConfigurationForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.Appearance.FontSizeDelta = ((int)(resources.GetObject("SmtpConfigurationForm.Appearance.FontSizeDelta")));
			this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("SmtpConfigurationForm.Appearance.FontStyleDelta")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SmtpConfigurationForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SmtpConfigurationForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SmtpConfigurationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SmtpConfigurationForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.enableSslCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.useDefaultCredentialsCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.defaultEMailTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.domainTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.defaultNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.portTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smtpServerTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit defaultEMailTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit defaultNameTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit smtpServerTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl SubjectLabel;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit useDefaultCredentialsCheckEdit;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit portTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit domainTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit passwordTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit userTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
		private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit enableSslCheckEdit;
	}
}
