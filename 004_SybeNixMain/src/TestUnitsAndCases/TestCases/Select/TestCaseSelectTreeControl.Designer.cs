namespace SybeNix.Main.TestUnitsAndCases.TestCases.Select
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;

	using SybeNix.Main.Helper.ExtendedTree;
	using SybeNix.Main.UI.Helper.ExtendedTree;

	partial class TestCaseSelectTreeControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseSelectTreeControl));
			this.testSuitsTreeView = new ExtendedTreeListControl();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.testSuitsTreeView)).BeginInit();
			this.SuspendLayout();
			// 
			// testSuitsTreeView
			// 
			resources.ApplyResources(this.testSuitsTreeView, "testSuitsTreeView");
			this.testSuitsTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
			this.testSuitsTreeView.Name = "testSuitsTreeView";
			this.testSuitsTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
			this.testSuitsTreeView.OptionsBehavior.AllowIncrementalSearch = true;
			this.testSuitsTreeView.OptionsBehavior.ImmediateEditor = false;
			this.testSuitsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.testSuitsTreeView.OptionsView.ShowColumns = false;
			this.testSuitsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.testSuitsTreeView.OptionsView.ShowHorzLines = false;
			this.testSuitsTreeView.OptionsView.ShowIndentAsRowStyle = true;
			this.testSuitsTreeView.OptionsView.ShowIndicator = false;
			this.testSuitsTreeView.OptionsView.ShowVertLines = false;
			this.testSuitsTreeView.NeedUpdateUI += new EventHandler(this.testSuitsTreeView_NeedUpdateUI);
			this.testSuitsTreeView.RefreshDynamicChildren += new EventHandler<RefreshExtendedTreeDynamicChildrenEventArgs>(this.testSuitsTreeView_RefreshDynamicChildren);
			this.testSuitsTreeView.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.testSuitsTreeView_FocusedNodeChanged);
			this.testSuitsTreeView.SelectionChanged += new System.EventHandler(this.testSuitsTreeView_SelectionChanged);
			this.testSuitsTreeView.MouseClick += new MouseEventHandler(this.testSuitsTreeView_MouseClick);
			// 
			// treeListColumn1
			// 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Name";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// TestCaseSelectTreeControl
			// 
			this.Appearance.Font = (System.Drawing.Font)resources.GetObject("TestCaseSelectTreeControl.Appearance.Font");
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.testSuitsTreeView);
			this.Name = "TestCaseSelectTreeControl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.testSuitSelectControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.testSuitsTreeView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private ExtendedTreeListControl testSuitsTreeView;
		private TreeListColumn treeListColumn1;
	}
}
