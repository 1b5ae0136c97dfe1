namespace SybeNix.Main.TestUnitsAndCases.TestCaseVariants
{
    partial class TestCaseVariantsSequenceControlNew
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
            this.variantsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.variantsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            ((System.ComponentModel.ISupportInitialize)(this.variantsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variantsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // variantsGridControl
            // 
            this.variantsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variantsGridControl.MainView = this.variantsGridView;
            this.variantsGridControl.Name = "variantsGridControl";
            this.variantsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.variantsGridView});
            // 
            // variantsGridView
            // 
            this.variantsGridView.GridControl = this.variantsGridControl;
            this.variantsGridView.Name = "variantsGridView";
            this.variantsGridView.OptionsBehavior.Editable = false;
            this.variantsGridView.OptionsSelection.MultiSelect = true;
            this.variantsGridView.OptionsView.ShowGroupPanel = false;
            this.variantsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.variantsGridView_SelectionChanged);
            // 
            // TestCaseVariantsSequenceControlNew
            // 
            this.Controls.Add(this.variantsGridControl);
            this.Name = "TestCaseVariantsSequenceControlNew";
            this.Size = new System.Drawing.Size(400, 250);
            this.Load += new System.EventHandler(this.testCaseVariantsSequenceControlNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.variantsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variantsGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl variantsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView variantsGridView;
    }
}
