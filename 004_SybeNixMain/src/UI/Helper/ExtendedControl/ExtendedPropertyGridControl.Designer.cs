namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    partial class ExtendedPropertyGridControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.propertyGridControl1 = new ExtendedControlsLibrary.Skinning.CustomPropertyGrid.MyPropertyGridControl();
            this.passwordEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyRepositoryItemTextEdit();
            this.propertyDescriptionControl1 = new ExtendedControlsLibrary.Skinning.CustomPropertyGrid.MyPropertyDescriptionControl();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGridControl1.Appearance.DisabledRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.DisabledRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.FocusedRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.HideSelectionRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.ModifiedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.ModifiedRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.PressedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.PressedRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.ReadOnlyRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.ReadOnlyRow.Options.UseFont = true;
            this.propertyGridControl1.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.propertyGridControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.propertyGridControl1.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.propertyGridControl1.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsBehavior.ResizeHeaderPanel = false;
            this.propertyGridControl1.OptionsBehavior.ResizeRowHeaders = false;
            this.propertyGridControl1.OptionsView.ShowButtons = false;
            this.propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.passwordEdit});
            this.propertyGridControl1.Size = new System.Drawing.Size(150, 64);
            this.propertyGridControl1.TabIndex = 0;
            this.propertyGridControl1.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.propertyGridControl1_CustomRecordCellEdit);
            // 
            // passwordEdit
            // 
            this.passwordEdit.AutoHeight = false;
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.PasswordChar = '●';
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyDescriptionControl1.Appearance.Caption.Options.UseTextOptions = true;
            this.propertyDescriptionControl1.Appearance.Caption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.propertyDescriptionControl1.Appearance.Description.Options.UseTextOptions = true;
            this.propertyDescriptionControl1.Appearance.Description.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.propertyDescriptionControl1.Appearance.Description.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(0, 70);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridControl1;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(150, 80);
            this.propertyDescriptionControl1.TabIndex = 1;
            this.propertyDescriptionControl1.TabStop = false;
            // 
            // ExtendedPropertyGridControl
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.propertyDescriptionControl1);
            this.Controls.Add(this.propertyGridControl1);
            this.Name = "ExtendedPropertyGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private ExtendedControlsLibrary.Skinning.CustomPropertyGrid.MyPropertyGridControl propertyGridControl1;
        private ExtendedControlsLibrary.Skinning.CustomPropertyGrid.MyPropertyDescriptionControl propertyDescriptionControl1;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyRepositoryItemTextEdit passwordEdit;
    }
}
