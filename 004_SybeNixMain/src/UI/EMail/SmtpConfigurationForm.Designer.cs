namespace SybeNix.Main.UI.EMail
{
  partial class SmtpConfigurationForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmtpConfigurationForm));
      this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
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
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.useDefaultCredentialsCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultEMailTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.domainTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultNameTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.portTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.userTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.smtpServerTextEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // myLabelControl6
      // 
      this.myLabelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl6.Appearance.Font")));
      this.myLabelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl6.Appearance.ForeColor")));
      resources.ApplyResources(this.myLabelControl6, "myLabelControl6");
      this.myLabelControl6.Name = "myLabelControl6";
      // 
      // useDefaultCredentialsCheckEdit
      // 
      resources.ApplyResources(this.useDefaultCredentialsCheckEdit, "useDefaultCredentialsCheckEdit");
      this.useDefaultCredentialsCheckEdit.Name = "useDefaultCredentialsCheckEdit";
      this.useDefaultCredentialsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useDefaultCredentialsCheckEdit.Properties.Appearance.Font")));
      this.useDefaultCredentialsCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.useDefaultCredentialsCheckEdit.Properties.AutoWidth = true;
      this.useDefaultCredentialsCheckEdit.Properties.Caption = resources.GetString("useDefaultCredentialsCheckEdit.Properties.Caption");
      this.useDefaultCredentialsCheckEdit.CheckedChanged += new System.EventHandler(this.useDefaultCredentialsCheckEdit_CheckedChanged);
      // 
      // labelControl3
      // 
      this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // myLabelControl4
      // 
      this.myLabelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl4.Appearance.Font")));
      resources.ApplyResources(this.myLabelControl4, "myLabelControl4");
      this.myLabelControl4.Name = "myLabelControl4";
      // 
      // labelControl1
      // 
      this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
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
      // defaultEMailTextEdit
      // 
      resources.ApplyResources(this.defaultEMailTextEdit, "defaultEMailTextEdit");
      this.defaultEMailTextEdit.Bold = false;
      this.defaultEMailTextEdit.Name = "defaultEMailTextEdit";
      this.defaultEMailTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultEMailTextEdit.Properties.Appearance.Font")));
      this.defaultEMailTextEdit.Properties.Appearance.Options.UseFont = true;
      this.defaultEMailTextEdit.Properties.NullValuePrompt = resources.GetString("defaultEMailTextEdit.Properties.NullValuePrompt");
      this.defaultEMailTextEdit.EditValueChanged += new System.EventHandler(this.defaultEMailTextEdit_EditValueChanged);
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // domainTextEdit
      // 
      resources.ApplyResources(this.domainTextEdit, "domainTextEdit");
      this.domainTextEdit.Bold = false;
      this.domainTextEdit.Name = "domainTextEdit";
      this.domainTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("domainTextEdit.Properties.Appearance.Font")));
      this.domainTextEdit.Properties.Appearance.Options.UseFont = true;
      this.domainTextEdit.Properties.NullValuePrompt = resources.GetString("domainTextEdit.Properties.NullValuePrompt");
      this.domainTextEdit.EditValueChanged += new System.EventHandler(this.domainTextEdit_EditValueChanged);
      // 
      // label3
      // 
      this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // defaultNameTextEdit
      // 
      resources.ApplyResources(this.defaultNameTextEdit, "defaultNameTextEdit");
      this.defaultNameTextEdit.Bold = false;
      this.defaultNameTextEdit.Name = "defaultNameTextEdit";
      this.defaultNameTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultNameTextEdit.Properties.Appearance.Font")));
      this.defaultNameTextEdit.Properties.Appearance.Options.UseFont = true;
      this.defaultNameTextEdit.Properties.NullValuePrompt = resources.GetString("defaultNameTextEdit.Properties.NullValuePrompt");
      this.defaultNameTextEdit.EditValueChanged += new System.EventHandler(this.defaultNameTextEdit_EditValueChanged);
      // 
      // passwordTextEdit
      // 
      resources.ApplyResources(this.passwordTextEdit, "passwordTextEdit");
      this.passwordTextEdit.Bold = false;
      this.passwordTextEdit.Name = "passwordTextEdit";
      this.passwordTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("passwordTextEdit.Properties.Appearance.Font")));
      this.passwordTextEdit.Properties.Appearance.Options.UseFont = true;
      this.passwordTextEdit.Properties.NullValuePrompt = resources.GetString("passwordTextEdit.Properties.NullValuePrompt");
      this.passwordTextEdit.Properties.UseSystemPasswordChar = true;
      this.passwordTextEdit.EditValueChanged += new System.EventHandler(this.passwordTextEdit_EditValueChanged);
      // 
      // label2
      // 
      this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // portTextEdit
      // 
      this.portTextEdit.Bold = false;
      resources.ApplyResources(this.portTextEdit, "portTextEdit");
      this.portTextEdit.Name = "portTextEdit";
      this.portTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("portTextEdit.Properties.Appearance.Font")));
      this.portTextEdit.Properties.Appearance.Options.UseFont = true;
      this.portTextEdit.Properties.MaxLength = 5;
      this.portTextEdit.Properties.NullValuePrompt = resources.GetString("portTextEdit.Properties.NullValuePrompt");
      this.portTextEdit.EditValueChanged += new System.EventHandler(this.portTextEdit_EditValueChanged);
      // 
      // userTextEdit
      // 
      resources.ApplyResources(this.userTextEdit, "userTextEdit");
      this.userTextEdit.Bold = false;
      this.userTextEdit.Name = "userTextEdit";
      this.userTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userTextEdit.Properties.Appearance.Font")));
      this.userTextEdit.Properties.Appearance.Options.UseFont = true;
      this.userTextEdit.Properties.NullValuePrompt = resources.GetString("userTextEdit.Properties.NullValuePrompt");
      this.userTextEdit.EditValueChanged += new System.EventHandler(this.userTextEdit_EditValueChanged);
      // 
      // label1
      // 
      this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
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
      // smtpServerTextEdit
      // 
      resources.ApplyResources(this.smtpServerTextEdit, "smtpServerTextEdit");
      this.smtpServerTextEdit.Bold = false;
      this.smtpServerTextEdit.Name = "smtpServerTextEdit";
      this.smtpServerTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("smtpServerTextEdit.Properties.Appearance.Font")));
      this.smtpServerTextEdit.Properties.Appearance.Options.UseFont = true;
      this.smtpServerTextEdit.Properties.NullValuePrompt = resources.GetString("smtpServerTextEdit.Properties.NullValuePrompt");
      this.smtpServerTextEdit.EditValueChanged += new System.EventHandler(this.smtpServerTextEdit_EditValueChanged);
      // 
      // myLabelControl5
      // 
      this.myLabelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl5.Appearance.Font")));
      resources.ApplyResources(this.myLabelControl5, "myLabelControl5");
      this.myLabelControl5.Name = "myLabelControl5";
      // 
      // SubjectLabel
      // 
      this.SubjectLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SubjectLabel.Appearance.Font")));
      resources.ApplyResources(this.SubjectLabel, "SubjectLabel");
      this.SubjectLabel.Name = "SubjectLabel";
      // 
      // SmtpConfigurationForm
      // 
      this.AcceptButton = this.buttonOK;
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SmtpConfigurationForm.Appearance.Font")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.panelControl1);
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
      ((System.ComponentModel.ISupportInitialize)(this.useDefaultCredentialsCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultEMailTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.domainTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultNameTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.portTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.userTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.smtpServerTextEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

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
  }
}
