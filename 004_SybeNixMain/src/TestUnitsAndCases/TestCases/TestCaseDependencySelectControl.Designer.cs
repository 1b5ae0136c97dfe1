namespace SybeNix.Main.TestUnitsAndCases.TestCases
{
    partial class TestCaseDependencySelectControl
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
            this.textBox = new ExtendedControlsLibrary.Skinning.CustomButtonEdit.MyButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Name = "textBox";
            this.textBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.textBox.Properties.ReadOnly = true;
            this.textBox.TabIndex = 0;
            this.textBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textBox_ButtonClick);
            // 
            // TestCaseDependencySelectControl
            // 
            this.Controls.Add(this.textBox);
            this.Name = "TestCaseDependencySelectControl";
            this.Size = new System.Drawing.Size(250, 20);
            ((System.ComponentModel.ISupportInitialize)(this.textBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomButtonEdit.MyButtonEdit textBox;
    }
}
