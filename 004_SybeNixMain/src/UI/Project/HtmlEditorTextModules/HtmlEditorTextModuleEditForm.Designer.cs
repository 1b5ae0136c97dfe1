namespace SybeNix.Main.UI.Project.HtmlEditorTextModules
{
    partial class HtmlEditorTextModuleEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlEditorTextModuleEditForm));
            this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.NameControl = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.OKButton = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.CategoryControl = new SybeNix.Main.Helper.ExtendedControl.AlternativeEnumComboBox();
            this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.Html.HtmlEditorControl();
            ((System.ComponentModel.ISupportInitialize)(this.NameControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryControl.Properties)).BeginInit();
            this.SuspendLayout();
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
            // NameControl
            // 
            resources.ApplyResources(this.NameControl, "NameControl");
            this.NameControl.Bold = false;
            this.NameControl.CueText = null;
            this.NameControl.Name = "NameControl";
            this.NameControl.Properties.AccessibleDescription = resources.GetString("NameControl.Properties.AccessibleDescription");
            this.NameControl.Properties.AccessibleName = resources.GetString("NameControl.Properties.AccessibleName");
            this.NameControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("NameControl.Properties.Appearance.Font")));
            this.NameControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("NameControl.Properties.Appearance.GradientMode")));
            this.NameControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("NameControl.Properties.Appearance.Image")));
            this.NameControl.Properties.Appearance.Options.UseFont = true;
            this.NameControl.Properties.AutoHeight = ((bool)(resources.GetObject("NameControl.Properties.AutoHeight")));
            this.NameControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("NameControl.Properties.Mask.AutoComplete")));
            this.NameControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("NameControl.Properties.Mask.BeepOnError")));
            this.NameControl.Properties.Mask.EditMask = resources.GetString("NameControl.Properties.Mask.EditMask");
            this.NameControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("NameControl.Properties.Mask.IgnoreMaskBlank")));
            this.NameControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("NameControl.Properties.Mask.MaskType")));
            this.NameControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("NameControl.Properties.Mask.PlaceHolder")));
            this.NameControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("NameControl.Properties.Mask.SaveLiteral")));
            this.NameControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("NameControl.Properties.Mask.ShowPlaceHolders")));
            this.NameControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("NameControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.NameControl.Properties.NullValuePrompt = resources.GetString("NameControl.Properties.NullValuePrompt");
            this.NameControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("NameControl.Properties.NullValuePromptShowForEmptyValue")));
            this.NameControl.EditValueChanged += new System.EventHandler(this.NameControl_EditValueChanged);
            this.NameControl.Validating += new System.ComponentModel.CancelEventHandler(this.NameControl_Validating);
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
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("OKButton.Appearance.Font")));
            this.OKButton.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("OKButton.Appearance.GradientMode")));
            this.OKButton.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("OKButton.Appearance.Image")));
            this.OKButton.Appearance.Options.UseFont = true;
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Name = "OKButton";
            this.OKButton.WantDrawFocusRectangle = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.CategoryControl);
            this.panelControl1.Controls.Add(this.descriptionControl);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.OKButton);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.NameControl);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Name = "panelControl1";
            // 
            // CategoryControl
            // 
            resources.ApplyResources(this.CategoryControl, "CategoryControl");
            this.CategoryControl.Name = "CategoryControl";
            this.CategoryControl.Properties.AccessibleDescription = resources.GetString("CategoryControl.Properties.AccessibleDescription");
            this.CategoryControl.Properties.AccessibleName = resources.GetString("CategoryControl.Properties.AccessibleName");
            this.CategoryControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CategoryControl.Properties.Appearance.Font")));
            this.CategoryControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CategoryControl.Properties.Appearance.GradientMode")));
            this.CategoryControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CategoryControl.Properties.Appearance.Image")));
            this.CategoryControl.Properties.Appearance.Options.UseFont = true;
            this.CategoryControl.Properties.AutoHeight = ((bool)(resources.GetObject("CategoryControl.Properties.AutoHeight")));
            this.CategoryControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CategoryControl.Properties.Buttons"))))});
            this.CategoryControl.Properties.NullValuePrompt = resources.GetString("CategoryControl.Properties.NullValuePrompt");
            this.CategoryControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("CategoryControl.Properties.NullValuePromptShowForEmptyValue")));
            this.CategoryControl.SelectedIndexChanged += new System.EventHandler(this.CategoryControl_SelectedIndexChanged);
            this.CategoryControl.Validating += new System.ComponentModel.CancelEventHandler(this.CategoryControl_ComboBoxValidating);
            // 
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.descriptionControl.IsToolbarVisible = false;
            this.descriptionControl.Name = "descriptionControl";
            this.descriptionControl.ReallyIsToolbarVisible = true;
            // 
            // HtmlEditorTextModuleEditForm
            // 
            this.AcceptButton = this.OKButton;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("HtmlEditorTextModuleEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("HtmlEditorTextModuleEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("HtmlEditorTextModuleEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HtmlEditorTextModuleEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HtmlEditorTextModuleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.HtmlEditorTextModuleEditForm_Load);
            this.Shown += new System.EventHandler(this.HtmlEditorTextModuleEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.NameControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit NameControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton OKButton;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SybeNix.Main.Helper.MultiLineEditors.Html.HtmlEditorControl descriptionControl;
        private SybeNix.Main.Helper.ExtendedControl.AlternativeEnumComboBox CategoryControl;
    }
}
