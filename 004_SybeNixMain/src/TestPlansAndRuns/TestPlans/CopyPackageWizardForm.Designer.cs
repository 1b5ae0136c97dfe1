namespace SybeNix.Main.TestPlansAndRuns.TestPlans
{
    partial class CopyPackageWizardForm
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
            this.newElementNameLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.newElementNameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.destinationLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.testContainerSelectControl = new SybeNix.Main.TestPlansAndRuns.TestContainers.TestContainerSelectControl();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.newElementNameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // newElementNameLabel
            // 
            this.newElementNameLabel.Location = new System.Drawing.Point(12, 12);
            this.newElementNameLabel.Name = "newElementNameLabel";
            this.newElementNameLabel.Size = new System.Drawing.Size(460, 13);
            this.newElementNameLabel.TabIndex = 0;
            this.newElementNameLabel.Text = "Name of the copy:";
            // 
            // newElementNameTextBox
            // 
            this.newElementNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newElementNameTextBox.Location = new System.Drawing.Point(12, 31);
            this.newElementNameTextBox.Name = "newElementNameTextBox";
            this.newElementNameTextBox.Size = new System.Drawing.Size(460, 20);
            this.newElementNameTextBox.TabIndex = 1;
            this.newElementNameTextBox.EditValueChanged += new System.EventHandler(this.control_Changed);
            // 
            // destinationLabel
            // 
            this.destinationLabel.Location = new System.Drawing.Point(12, 64);
            this.destinationLabel.Name = "destinationLabel";
            this.destinationLabel.Size = new System.Drawing.Size(460, 13);
            this.destinationLabel.TabIndex = 2;
            this.destinationLabel.Text = "Copy into:";
            // 
            // testContainerSelectControl
            // 
            this.testContainerSelectControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.testContainerSelectControl.Location = new System.Drawing.Point(12, 83);
            this.testContainerSelectControl.Name = "testContainerSelectControl";
            this.testContainerSelectControl.Size = new System.Drawing.Size(460, 300);
            this.testContainerSelectControl.TabIndex = 3;
            this.testContainerSelectControl.CheckChanged += new System.EventHandler(this.control_Changed);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(306, 396);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 26);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 396);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // CopyPackageWizardForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 434);
            this.Controls.Add(this.newElementNameLabel);
            this.Controls.Add(this.newElementNameTextBox);
            this.Controls.Add(this.destinationLabel);
            this.Controls.Add(this.testContainerSelectControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyPackageWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy package";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.copyPackageWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.copyPackageWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.newElementNameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl newElementNameLabel;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit newElementNameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl destinationLabel;
        private SybeNix.Main.TestPlansAndRuns.TestContainers.TestContainerSelectControl testContainerSelectControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    }
}
