namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;

partial class TestRun_Standard_ReportConfigurationFilteringControl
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
            filterControl = new ExtendedControlsLibrary.Skinning.CustomFilterControl.MyFilterControl();
            SuspendLayout();
            // 
            // filterControl
            // 
            filterControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            filterControl.Location = new System.Drawing.Point(0, 0);
            filterControl.Name = "filterControl";
            filterControl.NodeSeparatorHeight = 2;
            filterControl.Size = new System.Drawing.Size(531, 436);
            filterControl.TabIndex = 0;
            filterControl.Text = "filterControl1";
            filterControl.FilterChanged += filterControl_FilterChanged;
            filterControl.ActiveEditorValidating += filterControl_ActiveEditorValidating;
            filterControl.FilterStringChanged += filterControl_FilterStringChanged;
            filterControl.InitNode += filterControl_InitNode;
            filterControl.VisibleChanged += filterControl_VisibleChanged;
            // 
            // TestRun_Standard_ReportConfigurationFilteringControl
            // 
            Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(filterControl);
            Name = "TestRun_Standard_ReportConfigurationFilteringControl";
            Size = new System.Drawing.Size(531, 436);
            ResumeLayout(false);
    }

    #endregion

    private ExtendedControlsLibrary.Skinning.CustomFilterControl.MyFilterControl filterControl;
}
