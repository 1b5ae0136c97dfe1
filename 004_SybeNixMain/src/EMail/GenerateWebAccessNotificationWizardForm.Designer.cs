namespace SybeNix.Main.EMail
{
    partial class GenerateWebAccessNotificationWizardForm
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
            this.usersLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.usersListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            this.subjectLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.subjectTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.contentLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.contentMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.usersListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // usersLabel
            // 
            this.usersLabel.Location = new System.Drawing.Point(12, 12);
            this.usersLabel.Name = "usersLabel";
            this.usersLabel.Size = new System.Drawing.Size(460, 13);
            this.usersLabel.TabIndex = 0;
            this.usersLabel.Text = "Users to notify:";
            // 
            // usersListBox
            // 
            this.usersListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usersListBox.Location = new System.Drawing.Point(12, 31);
            this.usersListBox.Name = "usersListBox";
            this.usersListBox.Size = new System.Drawing.Size(460, 150);
            this.usersListBox.TabIndex = 1;
            this.usersListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.control_Changed);
            // 
            // subjectLabel
            // 
            this.subjectLabel.Location = new System.Drawing.Point(12, 194);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(460, 13);
            this.subjectLabel.TabIndex = 2;
            this.subjectLabel.Text = "Subject:";
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subjectTextBox.EditValue = "Web access to the project {ProjectName}";
            this.subjectTextBox.Location = new System.Drawing.Point(12, 213);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(460, 20);
            this.subjectTextBox.TabIndex = 3;
            this.subjectTextBox.EditValueChanged += new System.EventHandler(this.control_Changed);
            // 
            // contentLabel
            // 
            this.contentLabel.Location = new System.Drawing.Point(12, 246);
            this.contentLabel.Name = "contentLabel";
            this.contentLabel.Size = new System.Drawing.Size(460, 13);
            this.contentLabel.TabIndex = 4;
            this.contentLabel.Text = "Message:";
            // 
            // contentMemoEdit
            // 
            this.contentMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contentMemoEdit.EditValue = "You can now work with the project {ProjectName} over the web access.\r\n\r\n{UserName}";
            this.contentMemoEdit.Location = new System.Drawing.Point(12, 265);
            this.contentMemoEdit.Name = "contentMemoEdit";
            this.contentMemoEdit.Size = new System.Drawing.Size(460, 118);
            this.contentMemoEdit.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(306, 396);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 26);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "Send";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 396);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            // 
            // GenerateWebAccessNotificationWizardForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 434);
            this.Controls.Add(this.usersLabel);
            this.Controls.Add(this.usersListBox);
            this.Controls.Add(this.subjectLabel);
            this.Controls.Add(this.subjectTextBox);
            this.Controls.Add(this.contentLabel);
            this.Controls.Add(this.contentMemoEdit);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateWebAccessNotificationWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notify users of the web access";
            this.Load += new System.EventHandler(this.generateWebAccessNotificationWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.usersListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl usersLabel;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl usersListBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl subjectLabel;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit subjectTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl contentLabel;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit contentMemoEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    }
}
