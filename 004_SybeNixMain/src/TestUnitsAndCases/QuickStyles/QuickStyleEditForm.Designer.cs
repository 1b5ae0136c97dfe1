namespace SybeNix.Main.TestUnitsAndCases.QuickStyles
{
    partial class QuickStyleEditForm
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
            this.nameLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.nameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.inputFieldsLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.inputFieldsControl = new SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStyleFieldsControl();
            this.resultFieldsLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.resultFieldsControl = new SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStyleFieldsControl();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Size = new System.Drawing.Size(584, 417);
            this.panel1.Controls.Add(this.nameLabel);
            this.panel1.Controls.Add(this.nameTextBox);
            this.panel1.Controls.Add(this.inputFieldsLabel);
            this.panel1.Controls.Add(this.inputFieldsControl);
            this.panel1.Controls.Add(this.resultFieldsLabel);
            this.panel1.Controls.Add(this.resultFieldsControl);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(100, 13);
            this.nameLabel.Text = "&Name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.Location = new System.Drawing.Point(118, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(454, 20);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // inputFieldsLabel
            // 
            this.inputFieldsLabel.Location = new System.Drawing.Point(12, 44);
            this.inputFieldsLabel.Name = "inputFieldsLabel";
            this.inputFieldsLabel.Size = new System.Drawing.Size(100, 13);
            this.inputFieldsLabel.Text = "&Test case fields:";
            // 
            // inputFieldsControl
            // 
            this.inputFieldsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.inputFieldsControl.Location = new System.Drawing.Point(118, 41);
            this.inputFieldsControl.Name = "inputFieldsControl";
            this.inputFieldsControl.Size = new System.Drawing.Size(454, 160);
            this.inputFieldsControl.TabIndex = 3;
            // 
            // resultFieldsLabel
            // 
            this.resultFieldsLabel.Location = new System.Drawing.Point(12, 213);
            this.resultFieldsLabel.Name = "resultFieldsLabel";
            this.resultFieldsLabel.Size = new System.Drawing.Size(100, 13);
            this.resultFieldsLabel.Text = "&Result fields:";
            // 
            // resultFieldsControl
            // 
            this.resultFieldsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.resultFieldsControl.Location = new System.Drawing.Point(118, 210);
            this.resultFieldsControl.Name = "resultFieldsControl";
            this.resultFieldsControl.Size = new System.Drawing.Size(454, 160);
            this.resultFieldsControl.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(416, 382);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(497, 382);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            // 
            // QuickStyleEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 417);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "QuickStyleEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quick style";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.quickStyleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.quickStyleEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl nameLabel;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl inputFieldsLabel;
        private SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStyleFieldsControl inputFieldsControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl resultFieldsLabel;
        private SybeNix.Main.TestUnitsAndCases.QuickStyles.QuickStyleFieldsControl resultFieldsControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
    }
}
