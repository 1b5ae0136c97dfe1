using ExtendedControlsLibrary.General;

namespace SybeNix.Main.UI.Attachments
{
    partial class AttachmentEditForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentEditForm));
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.textBoxUserReadableName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.buttonOpen = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.textBoxFileName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.textBoxRemarks = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserReadableName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemarks.Properties)).BeginInit();
            this.SuspendLayout();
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
            // textBoxUserReadableName
            // 
            resources.ApplyResources(this.textBoxUserReadableName, "textBoxUserReadableName");
            this.textBoxUserReadableName.Bold = false;
            this.textBoxUserReadableName.CueText = null;
            this.textBoxUserReadableName.Name = "textBoxUserReadableName";
            this.textBoxUserReadableName.Properties.AccessibleDescription = resources.GetString("textBoxUserReadableName.Properties.AccessibleDescription");
            this.textBoxUserReadableName.Properties.AccessibleName = resources.GetString("textBoxUserReadableName.Properties.AccessibleName");
            this.textBoxUserReadableName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxUserReadableName.Properties.Appearance.Font")));
            this.textBoxUserReadableName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxUserReadableName.Properties.Appearance.GradientMode")));
            this.textBoxUserReadableName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxUserReadableName.Properties.Appearance.Image")));
            this.textBoxUserReadableName.Properties.Appearance.Options.UseFont = true;
            this.textBoxUserReadableName.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxUserReadableName.Properties.AutoHeight")));
            this.textBoxUserReadableName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxUserReadableName.Properties.Mask.AutoComplete")));
            this.textBoxUserReadableName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxUserReadableName.Properties.Mask.BeepOnError")));
            this.textBoxUserReadableName.Properties.Mask.EditMask = resources.GetString("textBoxUserReadableName.Properties.Mask.EditMask");
            this.textBoxUserReadableName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxUserReadableName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxUserReadableName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxUserReadableName.Properties.Mask.MaskType")));
            this.textBoxUserReadableName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxUserReadableName.Properties.Mask.PlaceHolder")));
            this.textBoxUserReadableName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxUserReadableName.Properties.Mask.SaveLiteral")));
            this.textBoxUserReadableName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxUserReadableName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxUserReadableName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxUserReadableName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxUserReadableName.Properties.NullValuePrompt = resources.GetString("textBoxUserReadableName.Properties.NullValuePrompt");
            this.textBoxUserReadableName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxUserReadableName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // buttonOpen
            // 
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOpen.Appearance.Font")));
            this.buttonOpen.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOpen.Appearance.GradientMode")));
            this.buttonOpen.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpen.Appearance.Image")));
            this.buttonOpen.Appearance.Options.UseFont = true;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.WantDrawFocusRectangle = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // textBoxFileName
            // 
            resources.ApplyResources(this.textBoxFileName, "textBoxFileName");
            this.textBoxFileName.Bold = false;
            this.textBoxFileName.CueText = null;
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Properties.AccessibleDescription = resources.GetString("textBoxFileName.Properties.AccessibleDescription");
            this.textBoxFileName.Properties.AccessibleName = resources.GetString("textBoxFileName.Properties.AccessibleName");
            this.textBoxFileName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFileName.Properties.Appearance.Font")));
            this.textBoxFileName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxFileName.Properties.Appearance.GradientMode")));
            this.textBoxFileName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxFileName.Properties.Appearance.Image")));
            this.textBoxFileName.Properties.Appearance.Options.UseFont = true;
            this.textBoxFileName.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxFileName.Properties.AutoHeight")));
            this.textBoxFileName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxFileName.Properties.Mask.AutoComplete")));
            this.textBoxFileName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxFileName.Properties.Mask.BeepOnError")));
            this.textBoxFileName.Properties.Mask.EditMask = resources.GetString("textBoxFileName.Properties.Mask.EditMask");
            this.textBoxFileName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxFileName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxFileName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxFileName.Properties.Mask.MaskType")));
            this.textBoxFileName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxFileName.Properties.Mask.PlaceHolder")));
            this.textBoxFileName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxFileName.Properties.Mask.SaveLiteral")));
            this.textBoxFileName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxFileName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxFileName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxFileName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxFileName.Properties.NullValuePrompt = resources.GetString("textBoxFileName.Properties.NullValuePrompt");
            this.textBoxFileName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxFileName.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxFileName.Properties.ReadOnly = true;
            this.textBoxFileName.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
            this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
            this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
            this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
            this.label3.Name = "label3";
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
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.textBoxUserReadableName);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.buttonOpen);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.textBoxFileName);
            this.panelControl1.Controls.Add(this.textBoxRemarks);
            this.panelControl1.Name = "panelControl1";
            // 
            // textBoxRemarks
            // 
            resources.ApplyResources(this.textBoxRemarks, "textBoxRemarks");
            this.textBoxRemarks.CueText = null;
            this.textBoxRemarks.Name = "textBoxRemarks";
            this.textBoxRemarks.Properties.AccessibleDescription = resources.GetString("textBoxRemarks.Properties.AccessibleDescription");
            this.textBoxRemarks.Properties.AccessibleName = resources.GetString("textBoxRemarks.Properties.AccessibleName");
            this.textBoxRemarks.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxRemarks.Properties.Appearance.Font")));
            this.textBoxRemarks.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxRemarks.Properties.Appearance.GradientMode")));
            this.textBoxRemarks.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxRemarks.Properties.Appearance.Image")));
            this.textBoxRemarks.Properties.Appearance.Options.UseFont = true;
            this.textBoxRemarks.Properties.NullValuePrompt = resources.GetString("textBoxRemarks.Properties.NullValuePrompt");
            this.textBoxRemarks.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxRemarks.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxRemarks.TabStop = false;
            // 
            // AttachmentEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttachmentEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttachmentEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttachmentEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttachmentEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AttachmentEditForm_FormClosing);
            this.Load += new System.EventHandler(this.AttachmentEditForm_Load);
            this.Shown += new System.EventHandler(this.AttachmentEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserReadableName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemarks.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxFileName;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxUserReadableName;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOpen;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit textBoxRemarks;

        #endregion

    }
}
