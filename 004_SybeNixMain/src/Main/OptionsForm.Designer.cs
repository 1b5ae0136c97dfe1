namespace SybeNix.Main.Main
{
    partial class OptionsForm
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
            this.startupBehaviourLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.startupBehaviourComboBox = new SybeNix.Main.Helper.ExtendedControl.EnumComboBox();
            this.openExportDocumentsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.SuspendLayout();
            // 
            // startupBehaviourLabel
            // 
            this.startupBehaviourLabel.Location = new System.Drawing.Point(12, 15);
            this.startupBehaviourLabel.Name = "startupBehaviourLabel";
            this.startupBehaviourLabel.Text = "At startup:";
            // 
            // startupBehaviourComboBox
            // 
            this.startupBehaviourComboBox.Location = new System.Drawing.Point(140, 12);
            this.startupBehaviourComboBox.Name = "startupBehaviourComboBox";
            this.startupBehaviourComboBox.Size = new System.Drawing.Size(252, 20);
            this.startupBehaviourComboBox.TabIndex = 0;
            // 
            // openExportDocumentsCheckEdit
            // 
            this.openExportDocumentsCheckEdit.Location = new System.Drawing.Point(12, 44);
            this.openExportDocumentsCheckEdit.Name = "openExportDocumentsCheckEdit";
            this.openExportDocumentsCheckEdit.Properties.Caption = "Open exported documents after exporting";
            this.openExportDocumentsCheckEdit.Size = new System.Drawing.Size(380, 19);
            this.openExportDocumentsCheckEdit.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(212, 84);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(305, 84);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(404, 119);
            this.Controls.Add(this.startupBehaviourLabel);
            this.Controls.Add(this.startupBehaviourComboBox);
            this.Controls.Add(this.openExportDocumentsCheckEdit);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.optionsForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl startupBehaviourLabel;
        private SybeNix.Main.Helper.ExtendedControl.EnumComboBox startupBehaviourComboBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit openExportDocumentsCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    }
}
