namespace SybeNix.Main.ExternalTools
{
    partial class ExternalToolEditForm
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
            this.externalToolEditControl = new SybeNix.Main.ExternalTools.ExternalToolEditControl();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.SuspendLayout();
            // 
            // externalToolEditControl
            // 
            this.externalToolEditControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.externalToolEditControl.Location = new System.Drawing.Point(12, 12);
            this.externalToolEditControl.Size = new System.Drawing.Size(600, 400);
            this.externalToolEditControl.TabIndex = 0;
            this.externalToolEditControl.Name = "externalToolEditControl";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(432, 424);
            this.buttonOK.Size = new System.Drawing.Size(87, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(525, 424);
            this.buttonCancel.Size = new System.Drawing.Size(87, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Name = "buttonCancel";
            // 
            // ExternalToolEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.externalToolEditControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Text = "External tool";
            this.Load += new System.EventHandler(this.externalToolEditForm_Load);
            this.Shown += new System.EventHandler(this.externalToolEditForm_Shown);
            this.ClientSize = new System.Drawing.Size(624, 459);
            this.MinimizeBox = false;
            this.Name = "ExternalToolEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private SybeNix.Main.ExternalTools.ExternalToolEditControl externalToolEditControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    }
}
