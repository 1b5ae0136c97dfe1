namespace SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard
{
  using System.ComponentModel;
  using System.Windows.Forms;

  /// <summary>
  /// The test result control.
  /// </summary>
  partial class TestResultControl
  {
    #region Fields

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The test result combo box.
    /// </summary>
    private SybeNix.LegacyUi.ImageComboBox testResultComboBox;

    /// <summary>
    /// The result image list.
    /// </summary>
    private System.Windows.Forms.ImageList resultImageList;
    
    #endregion

    /// <summary>
    /// Releases the unmanaged and - optionally - the managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestResultControl));
      this.testResultComboBox = new SybeNix.LegacyUi.ImageComboBox();
      this.resultImageList = new System.Windows.Forms.ImageList();
      this.SuspendLayout();
      // 
      // testResultComboBox
      // 
      this.testResultComboBox.ControlValue = "";
      this.testResultComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.testResultComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.testResultComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.testResultComboBox.ImageList = this.resultImageList;
      this.testResultComboBox.Location = new System.Drawing.Point(0, 0);
      this.testResultComboBox.Name = "testResultComboBox";
      this.testResultComboBox.SelectedItem = null;
      this.testResultComboBox.SelectedTag = null;
      this.testResultComboBox.Size = new System.Drawing.Size(118, 21);
      this.testResultComboBox.TabIndex = 6;
      this.testResultComboBox.SelectedIndexChanged += new System.EventHandler(this.testResultComboBox_SelectedIndexChanged);
      // 
      // resultImageList
      // 
      this.resultImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("resultImageList.ImageStream")));
      this.resultImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.resultImageList.Images.SetKeyName(0, "empty");
      // 
      // TestResultControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.testResultComboBox);
      this.MaximumSize = new System.Drawing.Size(1024, 24);
      this.MinimumSize = new System.Drawing.Size(42, 24);
      this.Name = "TestResultControl";
      this.Size = new System.Drawing.Size(118, 24);
      this.Load += new System.EventHandler(this.testResultControl_Load);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
