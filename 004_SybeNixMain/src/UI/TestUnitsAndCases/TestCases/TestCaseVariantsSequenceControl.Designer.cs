namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases
{
    partial class TestCaseVariantsSequenceControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseVariantsSequenceControl));
            this.variantsListView = new SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.buttonSelectNone = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.SuspendLayout();
            // 
            // variantsListView
            // 
            resources.ApplyResources(this.variantsListView, "variantsListView");
            this.variantsListView.AutoCheckSelected = true;
            this.variantsListView.CheckBoxes = true;
            this.variantsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.variantsListView.ColumnTypes = null;
            this.variantsListView.FullRowSelect = true;
            this.variantsListView.HideSelection = false;
            this.variantsListView.MultiSelect = false;
            this.variantsListView.Name = "variantsListView";
            this.variantsListView.ShowItemToolTips = true;
            this.variantsListView.UseCompatibleStateImageBehavior = false;
            this.variantsListView.UseTriStateCheckBoxes = false;
            this.variantsListView.View = System.Windows.Forms.View.Details;
            this.variantsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.variantsListView_ItemChecked);
            this.variantsListView.SelectedIndexChanged += new System.EventHandler(this.variantsListView_SelectedIndexChanged);
            this.variantsListView.SizeChanged += new System.EventHandler(this.variantsListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // buttonSelectNone
            // 
            resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
            this.buttonSelectNone.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectNone.Appearance.Font")));
            this.buttonSelectNone.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelectNone.Appearance.GradientMode")));
            this.buttonSelectNone.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectNone.Appearance.Image")));
            this.buttonSelectNone.Appearance.Options.UseFont = true;
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.WantDrawFocusRectangle = true;
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
            this.buttonSelectAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelectAll.Appearance.GradientMode")));
            this.buttonSelectAll.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.Appearance.Image")));
            this.buttonSelectAll.Appearance.Options.UseFont = true;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.WantDrawFocusRectangle = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // TestCaseVariantsSequenceControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestCaseVariantsSequenceControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("TestCaseVariantsSequenceControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("TestCaseVariantsSequenceControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonSelectNone);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.variantsListView);
            this.Name = "TestCaseVariantsSequenceControl";
            this.Load += new System.EventHandler(this.testCaseVariantsSequenceControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl variantsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectNone;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectAll;
    }
}
