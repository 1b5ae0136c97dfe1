namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
    partial class TestRun_Standard_ReportConfigurationMainControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRun_Standard_ReportConfigurationMainControl));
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
            // TestRun_Standard_ReportConfigurationMainControl
            // 
            resources.ApplyResources(this, "$this");
            Appearance.Font = (System.Drawing.Font)resources.GetObject("TestRun_Standard_ReportConfigurationMainControl.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(testResultsCheckListBox);
            Controls.Add(label2);
            Name = "TestRun_Standard_ReportConfigurationMainControl";
            ((System.ComponentModel.ISupportInitialize)testResultsCheckListBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl testResultsCheckListBox;
    }
}
