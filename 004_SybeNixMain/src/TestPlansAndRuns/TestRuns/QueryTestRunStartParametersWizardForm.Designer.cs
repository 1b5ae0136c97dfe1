namespace SybeNix.Main.TestPlansAndRuns.TestRuns
{
    partial class QueryTestRunStartParametersWizardForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wantStartTestRunCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wantStartTestRunCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wantStartTestRunCheckEdit
            // 
            this.wantStartTestRunCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.wantStartTestRunCheckEdit.EditValue = true;
            this.wantStartTestRunCheckEdit.Location = new System.Drawing.Point(12, 402);
            this.wantStartTestRunCheckEdit.Name = "wantStartTestRunCheckEdit";
            this.wantStartTestRunCheckEdit.Properties.Caption = "Start the test run now";
            this.wantStartTestRunCheckEdit.Size = new System.Drawing.Size(300, 19);
            this.wantStartTestRunCheckEdit.TabIndex = 8;
            // 
            // QueryTestRunStartParametersWizardForm
            // 
            this.ClientSize = new System.Drawing.Size(544, 436);
            this.Controls.Add(this.wantStartTestRunCheckEdit);
            this.Name = "QueryTestRunStartParametersWizardForm";
            ((System.ComponentModel.ISupportInitialize)(this.wantStartTestRunCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit wantStartTestRunCheckEdit;
    }
}
