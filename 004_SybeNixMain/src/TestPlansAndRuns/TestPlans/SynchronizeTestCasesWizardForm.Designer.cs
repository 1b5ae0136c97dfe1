namespace SybeNix.Main.TestPlansAndRuns.TestPlans
{
    partial class SynchronizeTestCasesWizardForm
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
            this.infoLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.testCasesListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl();
            this.buttonSynchronize = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(520, 13);
            this.infoLabel.TabIndex = 0;
            this.infoLabel.Text = "These planned test cases differ from their test cases in the library:";
            // 
            // testCasesListBox
            // 
            this.testCasesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.testCasesListBox.Location = new System.Drawing.Point(12, 31);
            this.testCasesListBox.Name = "testCasesListBox";
            this.testCasesListBox.Size = new System.Drawing.Size(520, 280);
            this.testCasesListBox.TabIndex = 1;
            // 
            // buttonSynchronize
            // 
            this.buttonSynchronize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSynchronize.Location = new System.Drawing.Point(346, 324);
            this.buttonSynchronize.Name = "buttonSynchronize";
            this.buttonSynchronize.Size = new System.Drawing.Size(100, 26);
            this.buttonSynchronize.TabIndex = 2;
            this.buttonSynchronize.Text = "Synchronize";
            this.buttonSynchronize.Click += new System.EventHandler(this.buttonSynchronize_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(452, 324);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // SynchronizeTestCasesWizardForm
            // 
            this.AcceptButton = this.buttonSynchronize;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(544, 362);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.testCasesListBox);
            this.Controls.Add(this.buttonSynchronize);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SynchronizeTestCasesWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Synchronize test cases with the library";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.synchronizeTestCasesWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.synchronizeTestCasesWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.testCasesListBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl infoLabel;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl testCasesListBox;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSynchronize;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    }
}
