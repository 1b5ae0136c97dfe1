namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;

partial class TestRun_Standard_ReportConfigurationColumnSelectControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRun_Standard_ReportConfigurationColumnSelectControl));
            detailColumnsCheckListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            hideEmptyRowsCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)detailColumnsCheckListBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)hideEmptyRowsCheckBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // detailColumnsCheckListBox
            // 
            resources.ApplyResources(detailColumnsCheckListBox, "detailColumnsCheckListBox");
            detailColumnsCheckListBox.Appearance.Font = (System.Drawing.Font)resources.GetObject("detailColumnsCheckListBox.Appearance.Font");
            detailColumnsCheckListBox.Appearance.Options.UseFont = true;
            detailColumnsCheckListBox.CheckOnClick = true;
            detailColumnsCheckListBox.Name = "detailColumnsCheckListBox";
            detailColumnsCheckListBox.ItemCheck += detailColumnsCheckListBox_ItemCheck;
            detailColumnsCheckListBox.SelectedValueChanged += detailColumnsCheckListBox_SelectedValueChanged;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Appearance.Font = (System.Drawing.Font)resources.GetObject("label2.Appearance.Font");
            label2.Appearance.Options.UseFont = true;
            label2.Name = "label2";
            // 
            // hideEmptyRowsCheckBox
            // 
            resources.ApplyResources(hideEmptyRowsCheckBox, "hideEmptyRowsCheckBox");
            hideEmptyRowsCheckBox.Name = "hideEmptyRowsCheckBox";
            hideEmptyRowsCheckBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("hideEmptyRowsCheckBox.Properties.Appearance.Font");
            hideEmptyRowsCheckBox.Properties.Appearance.Options.UseFont = true;
            hideEmptyRowsCheckBox.Properties.AutoWidth = true;
            hideEmptyRowsCheckBox.Properties.Caption = resources.GetString("hideEmptyRowsCheckBox.Properties.Caption");
            hideEmptyRowsCheckBox.Properties.DisplayValueChecked = resources.GetString("hideEmptyRowsCheckBox.Properties.DisplayValueChecked");
            hideEmptyRowsCheckBox.Properties.DisplayValueGrayed = resources.GetString("hideEmptyRowsCheckBox.Properties.DisplayValueGrayed");
            hideEmptyRowsCheckBox.Properties.DisplayValueUnchecked = resources.GetString("hideEmptyRowsCheckBox.Properties.DisplayValueUnchecked");
            hideEmptyRowsCheckBox.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("hideEmptyRowsCheckBox.Properties.GlyphVerticalAlignment");
            // 
            // TestRun_Standard_ReportConfigurationColumnSelectControl
            // 
            resources.ApplyResources(this, "$this");
            Appearance.Font = (System.Drawing.Font)resources.GetObject("TestRun_Standard_ReportConfigurationColumnSelectControl.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(hideEmptyRowsCheckBox);
            Controls.Add(detailColumnsCheckListBox);
            Controls.Add(label2);
            Name = "TestRun_Standard_ReportConfigurationColumnSelectControl";
            ((System.ComponentModel.ISupportInitialize)detailColumnsCheckListBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)hideEmptyRowsCheckBox.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

    }

    #endregion

    private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl detailColumnsCheckListBox;
    private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
    private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit hideEmptyRowsCheckBox;
}
