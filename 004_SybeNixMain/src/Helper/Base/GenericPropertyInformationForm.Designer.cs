namespace SybeNix.Main.Helper.Base
{
    partial class GenericPropertyInformationForm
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
            this.informationListView = new System.Windows.Forms.ListView();
            this.captionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.SuspendLayout();
            // 
            // informationListView
            // 
            this.informationListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.informationListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.captionColumnHeader, this.valueColumnHeader });
            this.informationListView.FullRowSelect = true;
            this.informationListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.informationListView.Location = new System.Drawing.Point(12, 12);
            this.informationListView.Size = new System.Drawing.Size(400, 250);
            this.informationListView.TabIndex = 0;
            this.informationListView.View = System.Windows.Forms.View.Details;
            this.informationListView.Name = "informationListView";
            // 
            // captionColumnHeader
            // 
            this.captionColumnHeader.Width = 130;
            // 
            // valueColumnHeader
            // 
            this.valueColumnHeader.Width = 250;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(325, 274);
            this.buttonClose.Size = new System.Drawing.Size(87, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.Name = "buttonClose";
            // 
            // GenericPropertyInformationForm
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.informationListView);
            this.Controls.Add(this.buttonClose);
            this.Text = "Information";
            this.ClientSize = new System.Drawing.Size(424, 309);
            this.MinimizeBox = false;
            this.Name = "GenericPropertyInformationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView informationListView;
        private System.Windows.Forms.ColumnHeader captionColumnHeader;
        private System.Windows.Forms.ColumnHeader valueColumnHeader;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonClose;
    }
}
