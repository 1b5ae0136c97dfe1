namespace SybeNix.Main.TestUnitsAndCases.TestVariants
{
    partial class TestVariantsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.tabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.variantsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.presetsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.testVariantsControl = new SybeNix.Main.TestUnitsAndCases.TestVariants.TestVariantsControl();
            this.testVariantPresetsControl = new SybeNix.Main.TestUnitsAndCases.TestVariantPresets.TestVariantPresetsControl();
            this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Size = new System.Drawing.Size(504, 359);
            this.panel1.Controls.Add(this.tabControl);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(480, 300);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.Add(this.variantsTabPage);
            this.tabControl.TabPages.Add(this.presetsTabPage);
            // 
            // variantsTabPage
            // 
            this.variantsTabPage.Controls.Add(this.testVariantsControl);
            this.variantsTabPage.Name = "variantsTabPage";
            this.variantsTabPage.Text = "Test variants";
            // 
            // presetsTabPage
            // 
            this.presetsTabPage.Controls.Add(this.testVariantPresetsControl);
            this.presetsTabPage.Name = "presetsTabPage";
            this.presetsTabPage.Text = "Presets";
            // 
            // testVariantsControl
            // 
            this.testVariantsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testVariantsControl.Name = "testVariantsControl";
            // 
            // testVariantPresetsControl
            // 
            this.testVariantPresetsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testVariantPresetsControl.Name = "testVariantPresetsControl";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(405, 324);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(87, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            // 
            // TestVariantsForm
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(504, 359);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "TestVariantsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test variants";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.testVariantsForm_FormClosed);
            this.Load += new System.EventHandler(this.testVariantsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl tabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage variantsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage presetsTabPage;
        private SybeNix.Main.TestUnitsAndCases.TestVariants.TestVariantsControl testVariantsControl;
        private SybeNix.Main.TestUnitsAndCases.TestVariantPresets.TestVariantPresetsControl testVariantPresetsControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonClose;
    }
}
