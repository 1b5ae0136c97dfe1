using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.TestUnitsAndCases.TestCases {
    partial class TestCaseVariantsSelectControl : ExtendedUserControlBase {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelÃ¶scht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode fÃ¼r die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geÃ¤ndert werden.
        /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseVariantsSelectControl));
                this.buttonMenu = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
                this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.setAsPrimaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.editListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.applyPresetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.dummyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
                this.variantsComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
                this.contextMenuStrip.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.variantsComboBox.Properties)).BeginInit();
                this.SuspendLayout();
                // 
                // buttonMenu
                // 
                resources.ApplyResources(this.buttonMenu, "buttonMenu");
                this.buttonMenu.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMenu.Appearance.Font")));
                this.buttonMenu.Appearance.Options.UseFont = true;
                this.buttonMenu.ContextMenuStrip = this.contextMenuStrip;
                this.buttonMenu.Image = ((System.Drawing.Image)(resources.GetObject("buttonMenu.Image")));
                this.buttonMenu.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                this.buttonMenu.Name = "buttonMenu";
                this.buttonMenu.WantDrawFocusRectangle = true;
                this.buttonMenu.Click += new System.EventHandler(this.buttonMenu_Click);
                // 
                // contextMenuStrip
                // 
                this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAsPrimaryToolStripMenuItem,
            this.toolStripSeparator2,
            this.editListToolStripMenuItem,
            this.toolStripSeparator1,
            this.applyPresetToolStripMenuItem});
                this.contextMenuStrip.Name = "contextMenuStrip";
                resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
                this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
                // 
                // setAsPrimaryToolStripMenuItem
                // 
                this.setAsPrimaryToolStripMenuItem.Checked = true;
                this.setAsPrimaryToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
                this.setAsPrimaryToolStripMenuItem.Name = "setAsPrimaryToolStripMenuItem";
                resources.ApplyResources(this.setAsPrimaryToolStripMenuItem, "setAsPrimaryToolStripMenuItem");
                this.setAsPrimaryToolStripMenuItem.Click += new System.EventHandler(this.setAsPrimaryToolStripMenuItem_Click);
                // 
                // toolStripSeparator2
                // 
                this.toolStripSeparator2.Name = "toolStripSeparator2";
                resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
                // 
                // editListToolStripMenuItem
                // 
                resources.ApplyResources(this.editListToolStripMenuItem, "editListToolStripMenuItem");
                this.editListToolStripMenuItem.Name = "editListToolStripMenuItem";
                this.editListToolStripMenuItem.Click += new System.EventHandler(this.editListToolStripMenuItem_Click);
                // 
                // toolStripSeparator1
                // 
                this.toolStripSeparator1.Name = "toolStripSeparator1";
                resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
                // 
                // applyPresetToolStripMenuItem
                // 
                this.applyPresetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dummyToolStripMenuItem});
                this.applyPresetToolStripMenuItem.Name = "applyPresetToolStripMenuItem";
                resources.ApplyResources(this.applyPresetToolStripMenuItem, "applyPresetToolStripMenuItem");
                this.applyPresetToolStripMenuItem.DropDownOpening += new System.EventHandler(this.applyPresetToolStripMenuItem_DropDownOpening);
                // 
                // dummyToolStripMenuItem
                // 
                resources.ApplyResources(this.dummyToolStripMenuItem, "dummyToolStripMenuItem");
                this.dummyToolStripMenuItem.Name = "dummyToolStripMenuItem";
                // 
                // label1
                // 
                this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
                resources.ApplyResources(this.label1, "label1");
                this.label1.Name = "label1";
                // 
                // variantsComboBox
                // 
                resources.ApplyResources(this.variantsComboBox, "variantsComboBox");
                this.variantsComboBox.Name = "variantsComboBox";
                this.variantsComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variantsComboBox.Properties.Appearance.Font")));
                this.variantsComboBox.Properties.Appearance.Options.UseFont = true;
                this.variantsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("variantsComboBox.Properties.Buttons"))))});
                this.variantsComboBox.Properties.DropDownRows = 20;
                this.variantsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                this.variantsComboBox.SelectedIndexChanged += new System.EventHandler(this.variantsComboBox_SelectedIndexChanged);
                // 
                // TestCaseVariantsSelectControl
                // 
                this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestCaseVariantsSelectControl.Appearance.Font")));
                this.Appearance.Options.UseFont = true;
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.Controls.Add(this.variantsComboBox);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.buttonMenu);
                this.Name = "TestCaseVariantsSelectControl";
                resources.ApplyResources(this, "$this");
                this.Load += new System.EventHandler(this.testCaseVariantsSelectControl_Load);
                this.contextMenuStrip.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.variantsComboBox.Properties)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }

            private MySimpleButton buttonMenu;
            private MyLabelControl label1;
            private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
            private System.Windows.Forms.ToolStripMenuItem editListToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            private System.Windows.Forms.ToolStripMenuItem applyPresetToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem dummyToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem setAsPrimaryToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
            private MyComboBoxEdit variantsComboBox;


        #endregion
    }
}
