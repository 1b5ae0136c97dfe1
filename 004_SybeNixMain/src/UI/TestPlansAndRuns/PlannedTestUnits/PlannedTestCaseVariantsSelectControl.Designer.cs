namespace SybeNix.Main.TestPlansAndRuns.PlannedTestUnits
{
    partial class PlannedTestCaseVariantsSelectControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseVariantsSelectControl));
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.variantsComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.variantsComboBox.Properties)).BeginInit();
            this.SuspendLayout();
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
            // variantsComboBox
            // 
            resources.ApplyResources(this.variantsComboBox, "variantsComboBox");
            this.variantsComboBox.Name = "variantsComboBox";
            this.variantsComboBox.Properties.AccessibleDescription = resources.GetString("variantsComboBox.Properties.AccessibleDescription");
            this.variantsComboBox.Properties.AccessibleName = resources.GetString("variantsComboBox.Properties.AccessibleName");
            this.variantsComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variantsComboBox.Properties.Appearance.Font")));
            this.variantsComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("variantsComboBox.Properties.Appearance.GradientMode")));
            this.variantsComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("variantsComboBox.Properties.Appearance.Image")));
            this.variantsComboBox.Properties.Appearance.Options.UseFont = true;
            this.variantsComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("variantsComboBox.Properties.AutoHeight")));
            this.variantsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("variantsComboBox.Properties.Buttons"))))});
            this.variantsComboBox.Properties.DropDownRows = 20;
            this.variantsComboBox.Properties.NullValuePrompt = resources.GetString("variantsComboBox.Properties.NullValuePrompt");
            this.variantsComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("variantsComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.variantsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.variantsComboBox.SelectedIndexChanged += new System.EventHandler(this.variantsComboBox_SelectedIndexChanged);
            // 
            // PlannedTestCaseVariantsSelectControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PlannedTestCaseVariantsSelectControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PlannedTestCaseVariantsSelectControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PlannedTestCaseVariantsSelectControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.variantsComboBox);
            this.Controls.Add(this.label1);
            this.Name = "PlannedTestCaseVariantsSelectControl";
            this.Load += new System.EventHandler(this.testCaseVariantsSelectControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.variantsComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit variantsComboBox;
    }
}
