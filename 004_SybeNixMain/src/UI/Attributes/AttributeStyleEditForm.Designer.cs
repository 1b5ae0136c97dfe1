namespace SybeNix.Main.UI.Attributes
{
    using SybeNix.Main.Attributes;

    partial class AttributeStyleEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeStyleEditForm));
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.attributeStyleFieldsControl = new AttributeStyleFieldsControl();
            this.label11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.Html.HtmlEditorControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.categoryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.advancedSettingsPropertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.xtraTabPage3 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.informationTabPage.SuspendLayout();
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
            // attributeStyleFieldsControl
            // 
            resources.ApplyResources(this.attributeStyleFieldsControl, "attributeStyleFieldsControl");
            this.attributeStyleFieldsControl.AllowEdit = false;
            this.attributeStyleFieldsControl.AllowNew = false;
            this.attributeStyleFieldsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeStyleFieldsControl.Appearance.Font")));
            this.attributeStyleFieldsControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("attributeStyleFieldsControl.Appearance.GradientMode")));
            this.attributeStyleFieldsControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("attributeStyleFieldsControl.Appearance.Image")));
            this.attributeStyleFieldsControl.Appearance.Options.UseFont = true;
            this.attributeStyleFieldsControl.Name = "attributeStyleFieldsControl";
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
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Bold = false;
            this.textBoxName.CueText = null;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Properties.AccessibleDescription = resources.GetString("textBoxName.Properties.AccessibleDescription");
            this.textBoxName.Properties.AccessibleName = resources.GetString("textBoxName.Properties.AccessibleName");
            this.textBoxName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxName.Properties.Appearance.Font")));
            this.textBoxName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxName.Properties.Appearance.GradientMode")));
            this.textBoxName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxName.Properties.Appearance.Image")));
            this.textBoxName.Properties.Appearance.Options.UseFont = true;
            this.textBoxName.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxName.Properties.AutoHeight")));
            this.textBoxName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxName.Properties.Mask.AutoComplete")));
            this.textBoxName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxName.Properties.Mask.BeepOnError")));
            this.textBoxName.Properties.Mask.EditMask = resources.GetString("textBoxName.Properties.Mask.EditMask");
            this.textBoxName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxName.Properties.Mask.MaskType")));
            this.textBoxName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxName.Properties.Mask.PlaceHolder")));
            this.textBoxName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxName.Properties.Mask.SaveLiteral")));
            this.textBoxName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxName.Properties.NullValuePrompt = resources.GetString("textBoxName.Properties.NullValuePrompt");
            this.textBoxName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxName.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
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
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.descriptionControl.IsToolbarVisible = false;
            this.descriptionControl.Name = "descriptionControl";
            this.descriptionControl.ReallyIsToolbarVisible = true;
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
            this.xtraTabPage3,
            this.informationTabPage});
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add(this.categoryComboBox);
            this.xtraTabPage1.Controls.Add(this.attributeStyleFieldsControl);
            this.xtraTabPage1.Controls.Add(this.label11);
            this.xtraTabPage1.Controls.Add(this.label3);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Controls.Add(this.textBoxName);
            this.xtraTabPage1.Name = "xtraTabPage1";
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
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
            this.categoryComboBox.EditValueChanged += new System.EventHandler(this.categoryComboBox_TextChanged);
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
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add(this.advancedSettingsPropertyGrid);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // advancedSettingsPropertyGrid
            // 
            resources.ApplyResources(this.advancedSettingsPropertyGrid, "advancedSettingsPropertyGrid");
            this.advancedSettingsPropertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("advancedSettingsPropertyGrid.Appearance.Font")));
            this.advancedSettingsPropertyGrid.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("advancedSettingsPropertyGrid.Appearance.GradientMode")));
            this.advancedSettingsPropertyGrid.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("advancedSettingsPropertyGrid.Appearance.Image")));
            this.advancedSettingsPropertyGrid.Appearance.Options.UseFont = true;
            this.advancedSettingsPropertyGrid.Name = "advancedSettingsPropertyGrid";
            this.advancedSettingsPropertyGrid.SelectedObjects = new object[0];
            // 
            // xtraTabPage3
            // 
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            this.xtraTabPage3.Controls.Add(this.descriptionControl);
            this.xtraTabPage3.Name = "xtraTabPage3";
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
            // AttributeStyleEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributeStyleEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttributeStyleEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttributeStyleEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeStyleEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.attributeStyleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.attributeStyleEditForm_Load);
            this.Shown += new System.EventHandler(this.attributeStyleEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private AttributeStyleFieldsControl attributeStyleFieldsControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label11;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxName;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SybeNix.Main.Helper.MultiLineEditors.Html.HtmlEditorControl descriptionControl;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit categoryComboBox;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage3;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl advancedSettingsPropertyGrid;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
    }
}
