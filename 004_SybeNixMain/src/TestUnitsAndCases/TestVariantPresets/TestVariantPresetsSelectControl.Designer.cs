namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
    partial class TestVariantPresetsSelectControl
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
            this.comboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox.Name = "comboBox";
            this.comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox.TabIndex = 0;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // TestVariantPresetsSelectControl
            // 
            this.Controls.Add(this.comboBox);
            this.Name = "TestVariantPresetsSelectControl";
            this.Size = new System.Drawing.Size(250, 20);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit comboBox;
    }
}
