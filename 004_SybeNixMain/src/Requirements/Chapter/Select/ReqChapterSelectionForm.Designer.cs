namespace SybeNix.Main.Requirements.Chapter.Select
{
	partial class ReqChapterSelectionForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.tabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
			this.treeTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.reqChapterSelectTreeControl = new SybeNix.Main.Requirements.Chapter.Select.ReqChapterSelectTreeControl();
			this.listTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.reqChapterSelectListControl = new SybeNix.Main.Requirements.Chapter.Select.ReqChapterSelectListControl();
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.tabControl.SuspendLayout();
			this.treeTabPage.SuspendLayout();
			this.listTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new System.Drawing.Size(544, 450);
			this.tabControl.SelectedTabPage = this.treeTabPage;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.treeTabPage,
			this.listTabPage});
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// treeTabPage
			// 
			this.treeTabPage.Controls.Add(this.reqChapterSelectTreeControl);
			this.treeTabPage.Name = "treeTabPage";
			this.treeTabPage.Text = "Requirements";
			// 
			// reqChapterSelectTreeControl
			// 
			this.reqChapterSelectTreeControl.AutoInitialize = true;
			this.reqChapterSelectTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reqChapterSelectTreeControl.Name = "reqChapterSelectTreeControl";
			this.reqChapterSelectTreeControl.SelectionChanged += new System.EventHandler(this.selectControl_SelectionChanged);
			// 
			// listTabPage
			// 
			this.listTabPage.Controls.Add(this.reqChapterSelectListControl);
			this.listTabPage.Name = "listTabPage";
			this.listTabPage.Text = "List of chapters";
			// 
			// reqChapterSelectListControl
			// 
			this.reqChapterSelectListControl.AutoInitialize = true;
			this.reqChapterSelectListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reqChapterSelectListControl.Name = "reqChapterSelectListControl";
			this.reqChapterSelectListControl.SelectionChanged += new System.EventHandler(this.selectControl_SelectionChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(384, 466);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 26);
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(472, 466);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 26);
			this.buttonCancel.Text = "Cancel";
			// 
			// ReqChapterSelectionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(560, 500);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "ReqChapterSelectionForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Select requirement chapter";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReqChapterSelectionForm_FormClosing);
			this.Load += new System.EventHandler(this.ReqChapterSelectionForm_Load);
			this.treeTabPage.ResumeLayout(false);
			this.listTabPage.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl tabControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage treeTabPage;
		private SybeNix.Main.Requirements.Chapter.Select.ReqChapterSelectTreeControl reqChapterSelectTreeControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage listTabPage;
		private SybeNix.Main.Requirements.Chapter.Select.ReqChapterSelectListControl reqChapterSelectListControl;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
	}
}
