using ExtendedControlsLibrary.Skinning.CustomButton;
using System.ComponentModel;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.UI.Helper.ExtendedTree;
namespace SybeNix.Main.Requirements.TestCaseCreation
{
	partial class RequirementChapterSelectTreeControl
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequirementChapterSelectTreeControl));
			this.buttonSelectNone = new MySimpleButton();
			this.buttonSelectAll = new MySimpleButton();
			this.reqChaptersTreeView = new ExtendedTreeListControl();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.reqChaptersTreeView)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSelectNone
			// 
			resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
			this.buttonSelectNone.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectNone.Appearance.Font")));
			this.buttonSelectNone.Appearance.Options.UseFont = true;
			this.buttonSelectNone.Name = "buttonSelectNone";
			this.buttonSelectNone.WantDrawFocusRectangle = true;
			this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
			// 
			// buttonSelectAll
			// 
			resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
			this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
			this.buttonSelectAll.Appearance.Options.UseFont = true;
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.WantDrawFocusRectangle = true;
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// reqChaptersTreeView
			// 
			resources.ApplyResources(this.reqChaptersTreeView, "reqChaptersTreeView");
			this.reqChaptersTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
			this.reqChaptersTreeView.Name = "reqChaptersTreeView";
			this.reqChaptersTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
			this.reqChaptersTreeView.OptionsBehavior.AllowIncrementalSearch = true;
			this.reqChaptersTreeView.OptionsBehavior.Editable = false;
			this.reqChaptersTreeView.OptionsBehavior.ImmediateEditor = false;
			this.reqChaptersTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.reqChaptersTreeView.OptionsView.ShowCheckBoxes = true;
			this.reqChaptersTreeView.OptionsView.ShowColumns = false;
			this.reqChaptersTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.reqChaptersTreeView.OptionsView.ShowHorzLines = false;
			this.reqChaptersTreeView.OptionsView.ShowIndentAsRowStyle = true;
			this.reqChaptersTreeView.OptionsView.ShowIndicator = false;
			this.reqChaptersTreeView.OptionsView.ShowVertLines = false;
			this.reqChaptersTreeView.NeedUpdateUI += new System.EventHandler(this.reqChaptersTreeView_NeedUpdateUI);
			this.reqChaptersTreeView.RefreshDynamicChildren += new System.EventHandler<RefreshExtendedTreeDynamicChildrenEventArgs>(this.reqChaptersTreeView_RefreshDynamicChildren);
			this.reqChaptersTreeView.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.reqChaptersTreeView_AfterCheckNode);
			this.reqChaptersTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.reqChaptersTreeView_FocusedNodeChanged);
			this.reqChaptersTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.reqChaptersTreeView_MouseClick);
			// 
			// treeListColumn1
			// 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.FieldName = "Name";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// RequirementChapterSelectTreeControl
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RequirementChapterSelectTreeControl.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonSelectNone);
			this.Controls.Add(this.buttonSelectAll);
			this.Controls.Add(this.reqChaptersTreeView);
			this.Name = "RequirementChapterSelectTreeControl";
			this.Load += new System.EventHandler(this.testSuitSelectControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.reqChaptersTreeView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private ExtendedTreeListControl reqChaptersTreeView;
		private MySimpleButton buttonSelectAll;
		private MySimpleButton buttonSelectNone;
	}
}
