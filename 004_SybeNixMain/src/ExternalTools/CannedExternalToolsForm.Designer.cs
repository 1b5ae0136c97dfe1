namespace SybeNix.Main.ExternalTools
{
    partial class CannedExternalToolsForm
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
            this.cannedToolsListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl();
            this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.SuspendLayout();
            // 
            // cannedToolsListBox
            // 
            this.cannedToolsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cannedToolsListBox.Location = new System.Drawing.Point(12, 12);
            this.cannedToolsListBox.Size = new System.Drawing.Size(381, 300);
            this.cannedToolsListBox.TabIndex = 0;
            this.cannedToolsListBox.SelectedIndexChanged += new System.EventHandler(this.cannedToolsListBox_SelectedIndexChanged);
            this.cannedToolsListBox.DoubleClick += new System.EventHandler(this.buttonEdit_Click);
            this.cannedToolsListBox.Name = "cannedToolsListBox";
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNew.Location = new System.Drawing.Point(405, 12);
            this.buttonNew.Size = new System.Drawing.Size(87, 23);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = "New";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            this.buttonNew.Name = "buttonNew";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Location = new System.Drawing.Point(405, 41);
            this.buttonEdit.Size = new System.Drawing.Size(87, 23);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            this.buttonEdit.Name = "buttonEdit";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(405, 70);
            this.buttonDelete.Size = new System.Drawing.Size(87, 23);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.buttonDelete.Name = "buttonDelete";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(405, 324);
            this.buttonClose.Size = new System.Drawing.Size(87, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.Name = "buttonClose";
            // 
            // CannedExternalToolsForm
            // 
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.cannedToolsListBox);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonClose);
            this.Text = "External tool templates";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cannedExternalToolsForm_FormClosed);
            this.Load += new System.EventHandler(this.cannedExternalToolsForm_Load);
            this.ClientSize = new System.Drawing.Size(504, 359);
            this.MinimizeBox = false;
            this.Name = "CannedExternalToolsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl cannedToolsListBox;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonClose;
    }
}
