namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    partial class TestPlan_Standard_ReportConfigurationMainControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPlan_Standard_ReportConfigurationMainControl));
            label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            testResultsCheckListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)testResultsCheckListBox).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Appearance.Font = (System.Drawing.Font)resources.GetObject("label2.Appearance.Font");
            label2.Appearance.Options.UseFont = true;
            label2.Name = "label2";
            // 
            // testResultsCheckListBox
            // 
            resources.ApplyResources(testResultsCheckListBox, "testResultsCheckListBox");
            testResultsCheckListBox.Appearance.Font = (System.Drawing.Font)resources.GetObject("testResultsCheckListBox.Appearance.Font");
            testResultsCheckListBox.Appearance.Options.UseFont = true;
            testResultsCheckListBox.CheckOnClick = true;
            testResultsCheckListBox.Name = "testResultsCheckListBox";
            testResultsCheckListBox.ItemCheck += testResultsCheckListBox_ItemCheck;
            testResultsCheckListBox.SelectedValueChanged += testResultsCheckListBox_SelectedValueChanged;
            // 
            // TestPlan_Standard_ReportConfigurationMainControl
            // 
            resources.ApplyResources(this, "$this");
            Appearance.Font = (System.Drawing.Font)resources.GetObject("TestPlan_Standard_ReportConfigurationMainControl.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(testResultsCheckListBox);
            Controls.Add(label2);
            Name = "TestPlan_Standard_ReportConfigurationMainControl";
            ((System.ComponentModel.ISupportInitialize)testResultsCheckListBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl testResultsCheckListBox;
    }
}
