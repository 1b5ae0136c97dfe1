/*
 * Shows the current project's test units as a tree and lets the user pick a single test case from
 * it. The tree is built lazily by populateRoot, guarded by _treeFilled: reading or setting
 * SelectedItem, AutoInitialize on load, and Initialize all lead to a fill. Each node's Tag holds a
 * TreeItemHolderBase whose Item is the business object. Focus and selection changes in the tree
 * are re-raised as SelectionChanged and followed by UpdateUI.
 */
namespace SybeNix.Main.TestUnitsAndCases.TestCases.Select
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DevExpress.XtraBars;
	using DevExpress.XtraTreeList;

	using SybeNix.Main.AppHost;
	using SybeNix.Main.Helper.Base;
	using SybeNix.Main.Helper.ExtendedTree;
	using SybeNix.Main.UI.Helper.ExtendedTree;
	using SybeNix.Main.Main.LeftTree.TreeImages;
	using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
	using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
	using SybeNix.Runtime.Code.BusinessLogic.Projects;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;

	public partial class TestCaseSelectTreeControl : ExtendedUserControlBase, ITestCaseSelectControl
	{
		/// <summary>
		/// The project and the image list are only loaded outside design mode, so the designer can
		/// build the control without a running host.
		/// </summary>
		public TestCaseSelectTreeControl()
		{
			this.InitializeComponent();
			if (!this.DesignMode)
			{
				_project = MainHost.Current.CurrentProject;
				this.testSuitsTreeView.SelectImageList = TreeImageResourceHelper.GetMainImageList();
			}
			this.DisplayTestCases = true;
		}

		[DefaultValue(true)]
		public bool DisplayTestCases { get; set; }

		/// <summary>
		/// Gives 1 only when exactly one node is selected and it holds a TestCase; two selected
		/// test cases, or one selected test unit, both give 0.
		/// </summary>
		public int CheckCount
		{
			get
			{
				if (this.testSuitsTreeView.SelectedNodes.Count == 1
				    && ((TreeItemHolderBase)this.testSuitsTreeView.SelectedNodes[0].Tag).Item is TestCase)
					return 1;

				return 0;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TestCaseHolder SelectedItem
		{
			// Reading fills the tree if needed, looks only at the first selected node, and wraps
			// the test case in a new TestCaseHolder on every call.
			get
			{
				if (this.DesignMode)
					return null;

				this.ensureTreeFilled();

				if (this.testSuitsTreeView.SelectedNodes.Count > 0)
				{
					var testCase = ((TreeItemHolderBase)this.testSuitsTreeView.SelectedNodes[0].Tag).Item as TestCase;
					if (testCase != null)
						return new TestCaseHolder(testCase);
				}

				return null;
			}
			// A null value does nothing. Otherwise every node in the whole tree is visited: the
			// node holding value.TestCase is checked and all others are unchecked, while the
			// selection itself is left as it is.
			set
			{
				if (!this.DesignMode && value != null)
				{
					this.ensureTreeFilled();
					this.testSuitsTreeView.Traverse(
						traverseInfo =>
						{
							traverseInfo.Node.Checked = Equals(((TreeItemHolderBase)traverseInfo.Node.Tag).Item, value.TestCase);
							traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
						});
				}
			}
		}

		[DefaultValue(false)]
		public bool AutoInitialize { get; set; }

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			if (this.AutoInitialize)
				this.ensureTreeFilled();
		}

		private void ensureTreeFilled()
		{
			if (!this._treeFilled)
				this.populateRoot();
		}

		/// <summary>
		/// Clears the tree first, which raises SelectionChanged. The BarManager is created once,
		/// bound to the containing form, and shared through the context with every item holder.
		/// Only root units that the current user may view are added, and the first root is then
		/// selected and expanded.
		/// </summary>
		private void populateRoot()
		{
			this.Clear();
			if (!this.DesignMode && this._barManager == null)
				this._barManager = new BarManager() { Form = this.FindForm() };

			var context = new TreeItemHolderContext(this._barManager) { DisplayTestCases = this.DisplayTestCases };

			var rootTestSuits = this._project.TestUnitManager.GetRootTestUnits();
			var user = this._project.Settings.CurrentUser;
			var testSuitTreeController = new TestUnitTreeController(_project, user);

			foreach (TestUnit testUnit in rootTestSuits)
				if (testSuitTreeController.CanViewTestUnit(testUnit))
					new TestUnitTreeItemHolder(context) { Item = testUnit }.AddToTreeViewAsRoot(this.testSuitsTreeView);

			if (this.testSuitsTreeView.Nodes.Count > 0)
			{
				var node = this.testSuitsTreeView.Nodes[0];
				this.testSuitsTreeView.SelectOneNode(node);
				node.Expanded = true;
			}
			this._treeFilled = true;
		}

		public void Clear()
		{
			this.testSuitsTreeView.Nodes.Clear();
			this.notifySelectionChanged();
		}

		public event EventHandler SelectionChanged;

		private void notifySelectionChanged()
		{
			this.SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The order matters: lists are filled first, so that FillItemToControls and UpdateUI see
		/// the tree when AutoInitialize is set. If the control has no form yet, the Shown and
		/// FormClosing hooks are skipped.
		/// </summary>
		private void testSuitSelectControl_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				this.InitiallyFillLists();
				this.FillItemToControls();
				this.UpdateUI();
				var form = this.FindForm();
				if (form != null)
				{
					form.Shown += this.form_Shown;
					form.FormClosing += this.testSuitSelectControl_FormClosing;
				}
			}
		}

		private void form_Shown(object sender, EventArgs e)
		{
			this.UpdateUI();
		}

		private void testSuitSelectControl_FormClosing(object sender, FormClosingEventArgs e)
		{ }

		/// <summary>
		/// A right click selects the node under the pointer, so that later actions act on the
		/// clicked node.
		/// </summary>
		private void testSuitsTreeView_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				var node = this.testSuitsTreeView.CalcHitInfo(e.Location).Node;
				this.testSuitsTreeView.SelectOneNode(node);
			}
		}

		private void testSuitsTreeView_NeedUpdateUI(object sender, EventArgs e)
		{
			this.UpdateUI();
		}

		/// <summary>
		/// Unlike ensureTreeFilled, this always rebuilds, using the given project.
		/// </summary>
		public void Initialize(Project project)
		{
			this._project = project;
			this.populateRoot();
		}

		/// <summary>
		/// Children are loaded on demand by the node's own holder.
		/// </summary>
		private void testSuitsTreeView_RefreshDynamicChildren(object sender, RefreshExtendedTreeDynamicChildrenEventArgs e)
		{
			((TreeItemHolderBase)e.Node.Tag).RefreshDynamicChildren();
		}

		private void testSuitsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			this.notifySelectionChanged();
			this.UpdateUI();
		}

		private void testSuitsTreeView_SelectionChanged(object sender, EventArgs e)
		{
			this.notifySelectionChanged();
			this.UpdateUI();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		BarManager _barManager;

		Project _project;
		bool _treeFilled;
	}
}
