namespace SybeNix.Main.UI.EMail
{
    partial class SendEMailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEMailForm));
            this.SendButton = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.SubjectControl = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.SubjectLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.ContentControl = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.SelectEMailTextControl = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.ReceiverControl = new SybeNix.Main.UI.Helper.ExtendedControl.HistoryComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.SubjectControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectEMailTextControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiverControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // SendButton
            // 
            resources.ApplyResources(this.SendButton, "SendButton");
            this.SendButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SendButton.Appearance.Font")));
            this.SendButton.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SendButton.Appearance.GradientMode")));
            this.SendButton.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SendButton.Appearance.Image")));
            this.SendButton.Appearance.Options.UseFont = true;
            this.SendButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SendButton.Name = "SendButton";
            this.SendButton.WantDrawFocusRectangle = true;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Name = "labelControl1";
            // 
            // SubjectControl
            // 
            resources.ApplyResources(this.SubjectControl, "SubjectControl");
            this.SubjectControl.Bold = false;
            this.SubjectControl.CueText = null;
            this.SubjectControl.Name = "SubjectControl";
            this.SubjectControl.Properties.AccessibleDescription = resources.GetString("SubjectControl.Properties.AccessibleDescription");
            this.SubjectControl.Properties.AccessibleName = resources.GetString("SubjectControl.Properties.AccessibleName");
            this.SubjectControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SubjectControl.Properties.Appearance.Font")));
            this.SubjectControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SubjectControl.Properties.Appearance.GradientMode")));
            this.SubjectControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SubjectControl.Properties.Appearance.Image")));
            this.SubjectControl.Properties.Appearance.Options.UseFont = true;
            this.SubjectControl.Properties.AutoHeight = ((bool)(resources.GetObject("SubjectControl.Properties.AutoHeight")));
            this.SubjectControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("SubjectControl.Properties.Mask.AutoComplete")));
            this.SubjectControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("SubjectControl.Properties.Mask.BeepOnError")));
            this.SubjectControl.Properties.Mask.EditMask = resources.GetString("SubjectControl.Properties.Mask.EditMask");
            this.SubjectControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("SubjectControl.Properties.Mask.IgnoreMaskBlank")));
            this.SubjectControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("SubjectControl.Properties.Mask.MaskType")));
            this.SubjectControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("SubjectControl.Properties.Mask.PlaceHolder")));
            this.SubjectControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("SubjectControl.Properties.Mask.SaveLiteral")));
            this.SubjectControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("SubjectControl.Properties.Mask.ShowPlaceHolders")));
            this.SubjectControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("SubjectControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.SubjectControl.Properties.NullValuePrompt = resources.GetString("SubjectControl.Properties.NullValuePrompt");
            this.SubjectControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("SubjectControl.Properties.NullValuePromptShowForEmptyValue")));
            this.SubjectControl.TextChanged += new System.EventHandler(this.SubjectControl_TextChanged);
            // 
            // SubjectLabel
            // 
            resources.ApplyResources(this.SubjectLabel, "SubjectLabel");
            this.SubjectLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("SubjectLabel.Appearance.DisabledImage")));
            this.SubjectLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SubjectLabel.Appearance.Font")));
            this.SubjectLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SubjectLabel.Appearance.GradientMode")));
            this.SubjectLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("SubjectLabel.Appearance.HoverImage")));
            this.SubjectLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SubjectLabel.Appearance.Image")));
            this.SubjectLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("SubjectLabel.Appearance.PressedImage")));
            this.SubjectLabel.Name = "SubjectLabel";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Name = "labelControl2";
            // 
            // ContentControl
            // 
            resources.ApplyResources(this.ContentControl, "ContentControl");
            this.ContentControl.CueText = null;
            this.ContentControl.Name = "ContentControl";
            this.ContentControl.Properties.AccessibleDescription = resources.GetString("ContentControl.Properties.AccessibleDescription");
            this.ContentControl.Properties.AccessibleName = resources.GetString("ContentControl.Properties.AccessibleName");
            this.ContentControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ContentControl.Properties.Appearance.Font")));
            this.ContentControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ContentControl.Properties.Appearance.GradientMode")));
            this.ContentControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ContentControl.Properties.Appearance.Image")));
            this.ContentControl.Properties.Appearance.Options.UseFont = true;
            this.ContentControl.Properties.NullValuePrompt = resources.GetString("ContentControl.Properties.NullValuePrompt");
            this.ContentControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ContentControl.Properties.NullValuePromptShowForEmptyValue")));
            this.ContentControl.TextChanged += new System.EventHandler(this.ContentControl_TextChanged);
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
            // SelectEMailTextControl
            // 
            resources.ApplyResources(this.SelectEMailTextControl, "SelectEMailTextControl");
            this.SelectEMailTextControl.Name = "SelectEMailTextControl";
            this.SelectEMailTextControl.Properties.AccessibleDescription = resources.GetString("SelectEMailTextControl.Properties.AccessibleDescription");
            this.SelectEMailTextControl.Properties.AccessibleName = resources.GetString("SelectEMailTextControl.Properties.AccessibleName");
            this.SelectEMailTextControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SelectEMailTextControl.Properties.Appearance.Font")));
            this.SelectEMailTextControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SelectEMailTextControl.Properties.Appearance.GradientMode")));
            this.SelectEMailTextControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SelectEMailTextControl.Properties.Appearance.Image")));
            this.SelectEMailTextControl.Properties.Appearance.Options.UseFont = true;
            this.SelectEMailTextControl.Properties.AutoHeight = ((bool)(resources.GetObject("SelectEMailTextControl.Properties.AutoHeight")));
            this.SelectEMailTextControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SelectEMailTextControl.Properties.Buttons"))))});
            this.SelectEMailTextControl.Properties.NullValuePrompt = resources.GetString("SelectEMailTextControl.Properties.NullValuePrompt");
            this.SelectEMailTextControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("SelectEMailTextControl.Properties.NullValuePromptShowForEmptyValue")));
            this.SelectEMailTextControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.SelectEMailTextControl.SelectedValueChanged += new System.EventHandler(this.SelectEMailTextControl_SelectedValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Name = "labelControl3";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.ReceiverControl);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.SelectEMailTextControl);
            this.panelControl1.Controls.Add(this.SendButton);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.SubjectControl);
            this.panelControl1.Controls.Add(this.ContentControl);
            this.panelControl1.Controls.Add(this.SubjectLabel);
            this.panelControl1.Name = "panelControl1";
            // 
            // ReceiverControl
            // 
            resources.ApplyResources(this.ReceiverControl, "ReceiverControl");
            this.ReceiverControl.ControlValue = "";
            this.ReceiverControl.Name = "ReceiverControl";
            this.ReceiverControl.Properties.AccessibleDescription = resources.GetString("ReceiverControl.Properties.AccessibleDescription");
            this.ReceiverControl.Properties.AccessibleName = resources.GetString("ReceiverControl.Properties.AccessibleName");
            this.ReceiverControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ReceiverControl.Properties.Appearance.Font")));
            this.ReceiverControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiverControl.Properties.Appearance.GradientMode")));
            this.ReceiverControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ReceiverControl.Properties.Appearance.Image")));
            this.ReceiverControl.Properties.Appearance.Options.UseFont = true;
            this.ReceiverControl.Properties.AutoHeight = ((bool)(resources.GetObject("ReceiverControl.Properties.AutoHeight")));
            this.ReceiverControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ReceiverControl.Properties.Buttons"))))});
            this.ReceiverControl.Properties.NullValuePrompt = resources.GetString("ReceiverControl.Properties.NullValuePrompt");
            this.ReceiverControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ReceiverControl.Properties.NullValuePromptShowForEmptyValue")));
            this.ReceiverControl.TextChanged += new System.EventHandler(this.ReceiverControl_TextChanged);
            // 
            // SendEMailForm
            // 
            this.AcceptButton = this.SendButton;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SendEMailForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SendEMailForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SendEMailForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendEMailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendEMailForm_FormClosing);
            this.Load += new System.EventHandler(this.SendEMailForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SubjectControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectEMailTextControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiverControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit SubjectControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl SubjectLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit ContentControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton SendButton;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit SelectEMailTextControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SybeNix.Main.UI.Helper.ExtendedControl.HistoryComboBox ReceiverControl;
    }
}
