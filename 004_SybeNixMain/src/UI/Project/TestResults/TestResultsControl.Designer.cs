namespace SybeNix.Main.Project.TestResults
{
    partial class TestResultsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (TestResultsControl));
            this.resultImageList = new System.Windows.Forms.ImageList();
            this.testResultsListView = new SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.SuspendLayout();
            // 
            // resultImageList
            // 
            this.resultImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("resultImageList.ImageStream")));
            this.resultImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.resultImageList.Images.SetKeyName(0, "empty");
            // 
            // testResultsListView
            // 
            resources.ApplyResources(this.testResultsListView, "testResultsListView");
            this.testResultsListView.AutoCheckSelected = true;
            this.testResultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.testResultsListView.ColumnTypes = null;
            this.testResultsListView.FullRowSelect = true;
            this.testResultsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.testResultsListView.HideSelection = false;
            this.testResultsListView.MultiSelect = false;
            this.testResultsListView.Name = "testResultsListView";
            this.testResultsListView.ShowItemToolTips = true;
            this.testResultsListView.SmallImageList = this.resultImageList;
            this.testResultsListView.UseCompatibleStateImageBehavior = false;
            this.testResultsListView.UseTriStateCheckBoxes = false;
            this.testResultsListView.View = System.Windows.Forms.View.Details;
            this.testResultsListView.SelectedIndexChanged += new System.EventHandler(this.attachmentsListView_SelectedIndexChanged);
            this.testResultsListView.SizeChanged += new System.EventHandler(this.attachmentsListView_SizeChanged);
            this.testResultsListView.DoubleClick += new System.EventHandler(this.attachmentsListView_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonEdit.Appearance.Font")));
            this.buttonEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonEdit.Appearance.GradientMode")));
            this.buttonEdit.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonEdit.Appearance.Image")));
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonNew.Appearance.Font")));
            this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonNew.Appearance.GradientMode")));
            this.buttonNew.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonNew.Appearance.Image")));
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("TestResultsControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("TestResultsControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("TestResultsControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.testResultsListView);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonDelete);
            this.Name = "TestResultsControl";
            this.Load += new System.EventHandler(this.TestResultsControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList resultImageList;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl testResultsListView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
