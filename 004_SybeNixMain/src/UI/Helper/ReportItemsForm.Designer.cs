namespace SybeNix.Main.UI.Helper
{
  partial class ReportItemsForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportItemsForm));
      this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
      this.additionalRemarksTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
      this.emailAddressTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
      this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.additionalRemarksTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
      this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
      this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
      this.buttonOK.Appearance.Options.UseFont = true;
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
      // additionalRemarksTextBox
      // 
      resources.ApplyResources(this.additionalRemarksTextBox, "additionalRemarksTextBox");
      this.additionalRemarksTextBox.CueText = "Was haben Sie gemacht, bevor der Fehler auftrat? (optional)";
      this.additionalRemarksTextBox.Name = "additionalRemarksTextBox";
      this.additionalRemarksTextBox.Properties.AccessibleDescription = resources.GetString("additionalRemarksTextBox.Properties.AccessibleDescription");
      this.additionalRemarksTextBox.Properties.AccessibleName = resources.GetString("additionalRemarksTextBox.Properties.AccessibleName");
      this.additionalRemarksTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("additionalRemarksTextBox.Properties.Appearance.Font")));
      this.additionalRemarksTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("additionalRemarksTextBox.Properties.Appearance.GradientMode")));
      this.additionalRemarksTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("additionalRemarksTextBox.Properties.Appearance.Image")));
      this.additionalRemarksTextBox.Properties.Appearance.Options.UseFont = true;
      this.additionalRemarksTextBox.Properties.NullValuePrompt = resources.GetString("additionalRemarksTextBox.Properties.NullValuePrompt");
      this.additionalRemarksTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("additionalRemarksTextBox.Properties.NullValuePromptShowForEmptyValue")));
      // 
      // emailAddressTextBox
      // 
      resources.ApplyResources(this.emailAddressTextBox, "emailAddressTextBox");
      this.emailAddressTextBox.Bold = false;
      this.emailAddressTextBox.CueText = "Ihre E-Mail-Adresse";
      this.emailAddressTextBox.Name = "emailAddressTextBox";
      this.emailAddressTextBox.Properties.AccessibleDescription = resources.GetString("emailAddressTextBox.Properties.AccessibleDescription");
      this.emailAddressTextBox.Properties.AccessibleName = resources.GetString("emailAddressTextBox.Properties.AccessibleName");
      this.emailAddressTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("emailAddressTextBox.Properties.Appearance.Font")));
      this.emailAddressTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("emailAddressTextBox.Properties.Appearance.GradientMode")));
      this.emailAddressTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("emailAddressTextBox.Properties.Appearance.Image")));
      this.emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
      this.emailAddressTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("emailAddressTextBox.Properties.AutoHeight")));
      this.emailAddressTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("emailAddressTextBox.Properties.Mask.AutoComplete")));
      this.emailAddressTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("emailAddressTextBox.Properties.Mask.BeepOnError")));
      this.emailAddressTextBox.Properties.Mask.EditMask = resources.GetString("emailAddressTextBox.Properties.Mask.EditMask");
      this.emailAddressTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("emailAddressTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.emailAddressTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("emailAddressTextBox.Properties.Mask.MaskType")));
      this.emailAddressTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("emailAddressTextBox.Properties.Mask.PlaceHolder")));
      this.emailAddressTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("emailAddressTextBox.Properties.Mask.SaveLiteral")));
      this.emailAddressTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("emailAddressTextBox.Properties.Mask.ShowPlaceHolders")));
      this.emailAddressTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("emailAddressTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.emailAddressTextBox.Properties.NullValuePrompt = resources.GetString("emailAddressTextBox.Properties.NullValuePrompt");
      this.emailAddressTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("emailAddressTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.emailAddressTextBox.EditValueChanged += new System.EventHandler(this.emailAddressTextBox_EditValueChanged);
      // 
      // panelControl1
      // 
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
      this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.additionalRemarksTextBox);
      this.panelControl1.Controls.Add(this.buttonOK);
      this.panelControl1.Controls.Add(this.emailAddressTextBox);
      this.panelControl1.Controls.Add(this.buttonCancel);
      this.panelControl1.Name = "panelControl1";
      // 
      // ReportItemsForm
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ReportItemsForm.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReportItemsForm.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ReportItemsForm.Appearance.Image")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.panelControl1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ReportItemsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportItemsForm_FormClosing);
      this.Load += new System.EventHandler(this.ReportItemsForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.additionalRemarksTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
    private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit additionalRemarksTextBox;
    private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit emailAddressTextBox;
    private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
  }
}
