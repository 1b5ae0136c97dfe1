namespace SybeNix.Main.TestUnitsAndCases.QuickStyles
{
    partial class QuickStylesForm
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
            this.quickStylesControl = new SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStylesControl();
            this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Size = new System.Drawing.Size(504, 359);
            this.panel1.Controls.Add(this.quickStylesControl);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // quickStylesControl
            // 
            this.quickStylesControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.quickStylesControl.Location = new System.Drawing.Point(12, 12);
            this.quickStylesControl.Name = "quickStylesControl";
            this.quickStylesControl.Size = new System.Drawing.Size(480, 300);
            this.quickStylesControl.TabIndex = 0;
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
            // QuickStylesForm
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(504, 359);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "QuickStylesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quick styles";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.quickStylesForm_FormClosed);
            this.Load += new System.EventHandler(this.quickStylesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStylesControl quickStylesControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonClose;
    }
}
