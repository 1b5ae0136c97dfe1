namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    partial class TestPlan_Standard_ReportConfigurationSortingControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPlan_Standard_ReportConfigurationSortingControl));
            this.sortCheckListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.descendingCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.sortCheckListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descendingCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sortCheckListBox
            // 
            resources.ApplyResources(this.sortCheckListBox, "sortCheckListBox");
            this.sortCheckListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sortCheckListBox.Appearance.Font")));
            this.sortCheckListBox.Appearance.Options.UseFont = true;
            this.sortCheckListBox.CheckMode = DevExpress.XtraEditors.CheckMode.Single;
            this.sortCheckListBox.CheckOnClick = true;
            this.sortCheckListBox.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UseRadioButtonImageIfSizeSuffices;
            this.sortCheckListBox.Name = "sortCheckListBox";
            this.sortCheckListBox.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.sortCheckListBox_ItemChecking);
            this.sortCheckListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.detailColumnsCheckListBox_ItemCheck);
            this.sortCheckListBox.SelectedValueChanged += new System.EventHandler(this.detailColumnsCheckListBox_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // descendingCheckEdit
            // 
            resources.ApplyResources(this.descendingCheckEdit, "descendingCheckEdit");
            this.descendingCheckEdit.Name = "descendingCheckEdit";
            this.descendingCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descendingCheckEdit.Properties.Appearance.Font")));
            this.descendingCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.descendingCheckEdit.Properties.AutoWidth = true;
            this.descendingCheckEdit.Properties.Caption = resources.GetString("descendingCheckEdit.Properties.Caption");
            // 
            // TestPlan_Standard_ReportConfigurationSortingControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestPlan_Standard_ReportConfigurationSortingControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.descendingCheckEdit);
            this.Controls.Add(this.sortCheckListBox);
            this.Controls.Add(this.label2);
            resources.ApplyResources(this, "$this");
            this.Name = "TestPlan_Standard_ReportConfigurationSortingControl";
            ((System.ComponentModel.ISupportInitialize)(this.sortCheckListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descendingCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl sortCheckListBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit descendingCheckEdit;
    }
}
