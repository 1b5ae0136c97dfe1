/*
 * Shows the project's test units, and optionally their test cases and variants, as a checkbox tree
 * from which the user picks items, and reads the checked nodes back as a tree of holders. The tree
 * is built by populateRoot on one of three paths: Initialize, Load when AutoInitialize is set, or
 * the first access to SelectedItems. It starts from the root test units the current user may view
 * and drops unreviewed items when the review settings require it. Checking a node cascades to its
 * descendants, except in single-select mode, where focusing a node makes it the only checked one.
 * _checkCount tracks checked items and SelectionChanged is raised after changes. Once the form is
 * shown, an idle handler pulls GUI update items from the project's in-memory queue until the form
 * closes, and the column layout is restored after filling and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeBase.Code.Sys;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.TestUnitsAndCases.TestUnits
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	///     Choosing a testunit - for instance when creating new testsuits.
	/// </summary>
	public class TestUnitSelectTreeControl : ExtendedUserControlBase, ITestSuitSelectControl
	{
		/// <summary>
		/// Vertical gap between the bottom of the select-none button and the bottom of the tree,
		/// captured once in the constructor; SingleSelect subtracts it so the tree stops above the
		/// buttons when they are visible.
		/// </summary>
		private readonly int _delta;
		private BarManager _barManager;
		private int _checkCount;
		/// <summary>
		/// Set only by Initialize; when true the review filter in populateRoot lets every item
		/// through.
		/// </summary>
		private bool _ignoreReview;
		/// <summary>
		/// Re-entrancy guard for testSuitsTreeView_AfterCheckNode, held while that handler sets
		/// Checked on descendants and children itself.
		/// </summary>
		private bool _insideTraverseAfterCheck;

		private Project _project;
		/// <summary>
		/// Set by populateRoot so ensureTreeFilled builds the tree at most once; Initialize
		/// bypasses it and always rebuilds.
		/// </summary>
		private bool _treeFilled;
		bool _singleSelect;

		private IContainer components;
		private MySimpleButton buttonSelectNone;
		private MySimpleButton buttonSelectAll;
		private ExtendedTreeListControl testSuitsTreeView;
		private TreeListColumn NameColumn;
		private MySimpleButton buttonCollapseAll;

		public TestUnitSelectTreeControl()
		{
			InitializeComponent();

			// In the designer there is no current project, so all project-dependent setup is
			// skipped.
			if (!DesignMode)
			{
				_project = MainHost.Current.CurrentProject;
				testSuitsTreeView.SelectImageList =
					TreeImageResourceHelper.GetMainImageList();
				// Measured before SingleSelect ever resizes the tree, so it reflects the designed
				// layout.
				_delta = buttonSelectNone.Bottom - testSuitsTreeView.Bottom;
				// Read once from project settings; the property has no setter, so the column set
				// is fixed for the control's lifetime.
				ShowAdditionalColumns = _project.Settings.ShowAdditionalColumns;

				if (ShowAdditionalColumns)
					AddAdditionalColumns();

				DisplayTestCases = true;
				DisplayTestCaseVariants = true;
				_singleSelect = false;
			}
		}
		/// <summary>
		/// Adds five columns after the name column at absolute and visible indexes 1 to 5, three of
		/// them hidden at first. Name and FieldName both use the enum member's name, which
		/// GetNodeDisplayValue compares against. Custom sort mode sends sorting through
		/// testSuitsTreeView_CompareNodeValues.
		/// </summary>
		void AddAdditionalColumns()
		{
			var lastTestColumn = new TreeListColumn();
			testSuitsTreeView.Columns.Add(lastTestColumn);
			lastTestColumn.FieldName = TestUnitSelectTreeControlColumns.LastTest.ToString();
			lastTestColumn.Name = TestUnitSelectTreeControlColumns.LastTest.ToString();
			lastTestColumn.AbsoluteIndex = 1;
			lastTestColumn.VisibleIndex = 1;
			lastTestColumn.SortMode = ColumnSortMode.Custom;
			lastTestColumn.Caption = TestUnitSelectTreeControlColumns.LastTest.GetEnumDescription(true);

			var lastTesterColumn = new TreeListColumn();
			testSuitsTreeView.Columns.Add(lastTesterColumn);
			lastTesterColumn.FieldName =TestUnitSelectTreeControlColumns.LastTester.ToString();
			lastTesterColumn.Name = TestUnitSelectTreeControlColumns.LastTester.ToString();
			lastTesterColumn.AbsoluteIndex = 2;
			lastTesterColumn.VisibleIndex = 2;
			lastTesterColumn.SortMode = ColumnSortMode.Custom;
			lastTesterColumn.Caption = TestUnitSelectTreeControlColumns.LastTester.GetEnumDescription(true);

			var usedInTestRunColumn = new TreeListColumn();
			testSuitsTreeView.Columns.Add(usedInTestRunColumn);
			usedInTestRunColumn.FieldName = TestUnitSelectTreeControlColumns.UsedInTestRun.ToString();
			usedInTestRunColumn.Name = TestUnitSelectTreeControlColumns.UsedInTestRun.ToString();
			usedInTestRunColumn.AbsoluteIndex = 3;
			usedInTestRunColumn.VisibleIndex = 3;
			usedInTestRunColumn.SortMode = ColumnSortMode.Custom;
			usedInTestRunColumn.Caption = TestUnitSelectTreeControlColumns.UsedInTestRun.GetEnumDescription(true);
			usedInTestRunColumn.Visible = false;
			usedInTestRunColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;


			var testRunSuccessColumn = new TreeListColumn();
			testSuitsTreeView.Columns.Add(testRunSuccessColumn);
			testRunSuccessColumn.FieldName = TestUnitSelectTreeControlColumns.TestRunSuccess.ToString();
			testRunSuccessColumn.Name = TestUnitSelectTreeControlColumns.TestRunSuccess.ToString();
			testRunSuccessColumn.AbsoluteIndex = 4;
			testRunSuccessColumn.VisibleIndex = 4;
			testRunSuccessColumn.SortMode = ColumnSortMode.Custom;
			testRunSuccessColumn.Caption = TestUnitSelectTreeControlColumns.TestRunSuccess.GetEnumDescription(true);
			testRunSuccessColumn.Visible = false;
			testRunSuccessColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;



			var lastTestRunColumn = new TreeListColumn();
			testSuitsTreeView.Columns.Add(lastTestRunColumn);
			lastTestRunColumn.FieldName = TestUnitSelectTreeControlColumns.LastTestRun.ToString();
			lastTestRunColumn.Name = TestUnitSelectTreeControlColumns.LastTestRun.ToString();
			lastTestRunColumn.AbsoluteIndex = 5;
			lastTestRunColumn.VisibleIndex = 5;
			lastTestRunColumn.SortMode = ColumnSortMode.Custom;
			lastTestRunColumn.Caption = TestUnitSelectTreeControlColumns.LastTestRun.GetEnumDescription(true);
			lastTestRunColumn.Visible = false;

		}

		[DefaultValue(true)]
		public bool DisplayTestCases { get; set; }

		[DefaultValue(false)]
		bool ShowAdditionalColumns { get; }

		[DefaultValue(true)]
		public bool DisplayTestCaseVariants { get; set; }

		/// <summary>
		/// True hides both selection buttons and stretches the tree down to the buttons' bottom
		/// edge; false shows them and leaves the _delta gap. Example: tree top 10, button bottom
		/// 300, tree bottom 270 gives _delta 30, so the height is 290 when single-select and 260
		/// otherwise.
		/// </summary>
		[DefaultValue(false)]
		public bool SingleSelect
		{
			get { return _singleSelect; }
			set
			{
				_singleSelect = value;
				if (value)
				{
					buttonSelectAll.Visible = false;
					buttonSelectNone.Visible = false;
					testSuitsTreeView.Height = buttonSelectAll.Bottom - testSuitsTreeView.Top;
				}
				else
				{
					buttonSelectAll.Visible = true;
					buttonSelectNone.Visible = true;
					testSuitsTreeView.Height = buttonSelectAll.Bottom - testSuitsTreeView.Top - _delta;
				}
			}
		}

	public int CheckCount => _checkCount;


		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ITree<TestUnitOrCaseOrVariantHolder> SelectedItems
		{
			// Returns null in the designer; otherwise fills the tree if needed and copies the
			// checked nodes into a fresh tree, keeping their nesting.
			get
			{
				if (DesignMode)
					return null;

				ensureTreeFilled();

				var destination = NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();

				fetchSelectedItems(destination, null, testSuitsTreeView, null);

				return destination;
			}
			// Unchecks every node, then checks each node whose holder's item equals any item in
			// the given tree. Static Equals tolerates a node whose Tag is not a holder: the lookup
			// yields null, which matches only a null item.
			set
			{
				if (DesignMode)
					return;

				ensureTreeFilled();

				testSuitsTreeView.Traverse(delegate(ExtendedTreeTraverseInfo traverseInfo)
				{
					traverseInfo.Node.Checked = false;

					foreach (var node in value.All.Nodes)
					{
						if (Equals((traverseInfo.Node.Tag as TreeItemHolderBase)?.Item, node.Data.Value))
						{
	
								traverseInfo.Node.Checked = true;
						}
						
					}

					traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
				});
			}
		}

		[DefaultValue(false)]
		public bool MustHaveParentTestSuitForTestCase { get; set; }


		[DefaultValue(false)]
		public bool AutoInitialize { get; set; }


		/// <summary>
		/// Called from the Load handler; the tree is filled here only when AutoInitialize is set,
		/// otherwise on first demand.
		/// </summary>
		public override void InitiallyFillLists()
		{
	


			base.InitiallyFillLists();
			if (AutoInitialize)
				ensureTreeFilled();
		}

		public override void UpdateUI()
		{
			base.UpdateUI();

			// The selection buttons are enabled only when at least one root node exists.
			buttonSelectAll.Enabled = testSuitsTreeView.Nodes.Count > 0;
			buttonSelectNone.Enabled = testSuitsTreeView.Nodes.Count > 0;
		}

		void ensureTreeFilled()
		{
			if (!_treeFilled)
				populateRoot();
		}

		/// <summary>
		/// Clears first so a repeated call rebuilds the tree rather than appending a second copy of
		/// the roots.
		/// </summary>
		void populateRoot()
		{
			Clear();


			// The BarManager is created once, bound to the hosting form, and reused for every
			// rebuild through the item holder context.
			if (!DesignMode && _barManager == null)
				_barManager = new BarManager {Form = FindForm()};

			var itemHolderContext = new TreeItemHolderContext(_barManager)
			{
				DisplayTestCases = DisplayTestCases,
				ShowAdditionalColumns = ShowAdditionalColumns,
				DisplayTestCaseVariants = DisplayTestCaseVariants
			};

			var roots = _project.TestUnitManager.GetRootTestUnits();
			var user = _project.Settings.CurrentUser;

			// The review filter applies only when review is enabled and unreviewed items may not
			// be used.
			var checkReview =
				_project.Settings.ReviewSettings.EnableReview && !_project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems;

			var testUnitTreeController = new TestUnitTreeController(_project, user);

			// Roots are skipped entirely when the current user may not view them, so their
			// subtrees never appear.
			foreach (var root in roots)
				if (testUnitTreeController.CanViewTestUnit(root))
				{
					var rootTih = new TestUnitTreeItemHolder(itemHolderContext) {Item = root};
					// Decides per item whether it enters the tree: every item passes when the
					// review filter is off or _ignoreReview is set, items that are not reviewable
					// always pass, and reviewable items pass only in the Reviewed state.
					rootTih.WantAddItem +=
						delegate(DBObjectBase item, object state)
						{
							if (!checkReview || _ignoreReview)
								return true;

							var reviewable = item as IReviewable;
							if (reviewable == null)
								return true;

							return reviewable.ReviewState == ReviewItemState.Reviewed;
						};
					rootTih.AfterUpdateToNode += rootTih_AfterUpdateToNode;
					rootTih.AddToTreeViewAsRoot(testSuitsTreeView);
				}

			// The first root is selected and expanded so the tree opens with content visible.
			if (testSuitsTreeView.Nodes.Count > 0)
			{
				var firstNode = testSuitsTreeView.Nodes[0];
				testSuitsTreeView.SelectOneNode(firstNode);
				firstNode.Expanded = true;
			}
 
			_treeFilled = true;

			// Best-fit widths are computed first, and the saved layout then overrides them; the
			// column header row is shown only in this mode.
			if (ShowAdditionalColumns)
			{

				testSuitsTreeView.BestFitColumns(true);

				RestoreTreeLayout();

				testSuitsTreeView.OptionsView.ShowColumns = ShowAdditionalColumns;


			}
		}

		void rootTih_AfterUpdateToNode(object sender, AfterUpdateToNodeEventArgs e)
		{
		}

		/// <summary>
		/// Raises SelectionChanged even though nothing was checked, so listeners see the tree
		/// emptied.
		/// </summary>
		public void Clear()
		{
			testSuitsTreeView.Nodes.Clear();
			notifySelectionChanged();
		}

		void setAllCheckState(CheckState checkState)
		{
			// Only nodes whose state actually changes touch the counter, so it moves once per
			// changed test case, or unit when cases are hidden. It is floored at zero.
			var check = checkState == CheckState.Checked;

			testSuitsTreeView.Traverse(delegate(ExtendedTreeTraverseInfo traverseInfo)
			{
				if (traverseInfo.Node.Checked != check)
				{
					traverseInfo.Node.Checked = check;
					var counted = traverseInfo.Node.Tag is TestCaseTreeItemHolder ||
					              (traverseInfo.Node.Tag is TestUnitTreeItemHolder && !DisplayTestCases);
					if (traverseInfo.Node.Checked && counted)
						_checkCount++;
					else if (counted)
					{
						_checkCount--;
						_checkCount = Math.Max(0, _checkCount);
					}
				}

				traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
			});

			notifySelectionChanged();
		}

		public event EventHandler SelectionChanged;

		void notifySelectionChanged()
		{
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Both selection buttons run under a wait cursor because setAllCheckState visits every
		/// node in the tree.
		/// </summary>
		void buttonSelectAll_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.ShortSleep))
			{
				setAllCheckState(CheckState.Checked);
				UpdateUI();
			}
		}

		void buttonSelectNone_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.ShortSleep))
			{
				setAllCheckState(CheckState.Unchecked);
				UpdateUI();
			}
		}


		/// <summary>
		/// Walks the source tree recursively. A checked node is copied under the copy of its
		/// nearest checked ancestor, or at the top level when it has none. An unchecked node adds
		/// nothing, but its descendants are still visited. Example: an unchecked unit A with a
		/// checked case B yields B as a top-level node. Placeholder nodes for not-yet-loaded
		/// children are skipped.
		/// </summary>
		static void fetchSelectedItems(ITree<TestUnitOrCaseOrVariantHolder> destination,
			INode<TestUnitOrCaseOrVariantHolder> parentDestinationNode, ExtendedTreeListControl source,
			TreeListNode parentSourceNode)
		{
			foreach (TreeListNode sourceNode in parentSourceNode == null ? source.Nodes : parentSourceNode.Nodes)
			{
				if (source.IsDynamicChildPlaceholderNode(sourceNode))
					continue;

				INode<TestUnitOrCaseOrVariantHolder> subParentDestinationNode;
				if (sourceNode.Checked)
				{
					// The cast requires every real node's Tag to be a TreeItemHolderBase.
					var newHolder = new TestUnitOrCaseOrVariantHolder(((TreeItemHolderBase) sourceNode.Tag).Item);

					subParentDestinationNode = parentDestinationNode == null
						? destination.AddChild(newHolder)
						: parentDestinationNode.AddChild(newHolder);
				}
				else
					subParentDestinationNode = parentDestinationNode;

				fetchSelectedItems(destination, subParentDestinationNode, source, sourceNode);
			}
		}

		/// <summary>
		/// The form's Shown and FormClosing events are hooked only if the control is already
		/// parented to a form at load time.
		/// </summary>
		private void testSuitSelectControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				InitiallyFillLists();
				FillItemToControls();
				UpdateUI();

				var form = FindForm();
				if (form != null)
				{
					form.Shown += form_Shown;
					form.FormClosing += testSuitSelectControl_FormClosing;
				}
			}
		}

		/// <summary>
		/// Idle processing starts only once the form is visible and stops in
		/// testSuitSelectControl_FormClosing.
		/// </summary>
		private void form_Shown(object sender, EventArgs e)
		{
			UpdateUI();
			Application.Idle += application_Idle;
		}

		/// <summary>
		/// Takes at most one UpdateGui item from the queue per idle event. An AdditionalColumn item
		/// is applied only when its form handle matches this control's form; otherwise it is logged
		/// and dropped. Items of any other kind are put back on the queue rather than consumed.
		/// </summary>
		private void application_Idle(object sender, EventArgs e)
		{
			var project = MainHost.Current.CurrentProject;
			var queueItem = project?.InMemoryQueueManager?.Dequeue(InMemoryQueueType.UpdateGui);

			if (queueItem != null)
			{
				LogCentral.Current.LogInfo($"[Queue] Found UpdateGui queue item.");

				var what = queueItem.What;
				if (what == "AdditionalColumn")
				{
					var u = (AggregateAdditionalColumnDataModel) queueItem.Model;

					if (u.FormHandle != null && (FindForm()?.Handle == u.FormHandle))
					{
						u.TestCaseTreeItemHolder?.UpdateNodeWithAdditionalColumnInfo(u);
						return;
					}

					LogCentral.Current.Info(
					$"[Queue] Skipping queue item '{queueItem.What}' because form not valid.");
					return;
				}

				project.InMemoryQueueManager.Enqueue(InMemoryQueueType.UpdateGui, queueItem, true);
			}
		}

		void testSuitSelectControl_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveTreeLayout();
			Application.Idle -= application_Idle;
		}
		/// <summary>
		/// Right-click moves the selection to the row under the cursor before any context handling.
		/// </summary>
		private void testSuitsTreeView_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				
				var clickedNode = testSuitsTreeView.CalcHitInfo(e.Location).Node;
				testSuitsTreeView.SelectOneNode(clickedNode);
			}
		}

		void testSuitsTreeView_NeedUpdateUI(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Unit rows are ordered against other rows by node type alone: unit vs. non-unit gives -1
		/// ascending and 1 descending, the reverse pair gives the opposite signs, and two units
		/// compare equal. When neither node is a unit, e.Result is left untouched.
		/// </summary>
		void testSuitsTreeView_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			if (e.Node1.Tag is TestUnitTreeItemHolder && e.Node2.Tag is TestUnitTreeItemHolder)
			{
				e.Result = 0;
				return;
			}

			if (e.Node1.Tag is TestUnitTreeItemHolder)
			{
				if (e.SortOrder == SortOrder.Ascending)
					e.Result = -1;
				else
					e.Result = 1;

				return;
			}

			if (e.Node2.Tag is TestUnitTreeItemHolder)
			{
				if (e.SortOrder == SortOrder.Ascending)
					e.Result = 1;
				else
					e.Result = -1;
			}
		}

		/// <summary>
		/// Rebuilds the tree even if it is already filled, so a different project or review mode
		/// takes effect immediately.
		/// </summary>
		public void Initialize(Project project, bool ignoreReview = false)
		{
			_project = project;
			_ignoreReview = ignoreReview;

			populateRoot();
		}

		/// <summary>
		/// Adjusts the counter for the node itself when it is a test case, or a unit while cases
		/// are hidden. Outside single-select mode it then pushes the node's state down to every
		/// descendant and applies the parent rule, with the guard set so those inner changes do not
		/// cascade again.
		/// </summary>
		void testSuitsTreeView_AfterCheckNode(object sender, NodeEventArgs e)
		{
			if (e.Node.Tag is TestCaseTreeItemHolder ||
			    (e.Node.Tag is TestUnitTreeItemHolder && !DisplayTestCases))
			{
				if (e.Node.Checked)
					_checkCount++;
				else
				{
					_checkCount--;
					_checkCount = Math.Max(0, _checkCount);
				}
			}

			if (!_insideTraverseAfterCheck && !SingleSelect)
				using (new WaitCursor(this))
				{
					_insideTraverseAfterCheck = true;
					try
					{
						testSuitsTreeView.Traverse(e.Node,
							delegate(ExtendedTreeTraverseInfo traverseInfo)
							{
								var oldValue = traverseInfo.Node.Checked;
								traverseInfo.Node.Checked = e.Node.Checked;
								var newValue = traverseInfo.Node.Checked;

								if (traverseInfo.Node.Tag is TestCaseTreeItemHolder)
								{
									if (newValue && !oldValue)
										_checkCount++;
									else if (!newValue & oldValue)
										_checkCount--;
								}

								traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
							});

						// With MustHaveParentTestSuitForTestCase set, checking a case also checks
						// its parent, and unchecking a unit unchecks its checked direct child
						// cases.
						if (MustHaveParentTestSuitForTestCase)
							if (e.Node.Checked && e.Node.Tag is TestCaseTreeItemHolder)
								e.Node.ParentNode.Checked = true;
							else if (!e.Node.Checked && e.Node.Tag is TestUnitTreeItemHolder)
								foreach (TreeListNode child in e.Node.Nodes)
									if (child.Checked && child.Tag is TestCaseTreeItemHolder)
									{
										_checkCount--;
										child.Checked = false;
									}
					}
					finally
					{
						_insideTraverseAfterCheck = false;
					}
				}

			UpdateUI();
			notifySelectionChanged();
		}

		void testSuitsTreeView_RefreshDynamicChildren(object sender, RefreshExtendedTreeDynamicChildrenEventArgs e)
		{
			((TreeItemHolderBase) e.Node.Tag).RefreshDynamicChildren();
		}

		/// <summary>
		/// In single-select mode focus drives the check: all checks are cleared, then the focused
		/// node alone is checked and counted.
		/// </summary>
		private void testSuitsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (SingleSelect && e.Node != null)
			{

				setAllCheckState(CheckState.Unchecked);
				e.Node.Checked = true;
				_checkCount++;
				UpdateUI();
				notifySelectionChanged();

			}
			else
			{

				
				UpdateUI();

			}
		}

		/// <summary>
		/// Persists and restores under the same fixed key, and only while a current project exists.
		/// </summary>
		public void SaveTreeLayout()
		{
			if (MainHost.Current.CurrentProject != null)
				new TreeListViewState(testSuitsTreeView).PersistsState("testSuitsTreeView");

		}

		private void RestoreTreeLayout()
		{
			if (MainHost.Current.CurrentProject != null)
				new TreeListViewState(testSuitsTreeView).RestoreState("testSuitsTreeView");
		}

		/// <summary>
		/// For test case rows in the LastTest column, a DateTime value of DateTime.MinValue is
		/// shown as a dash and any other date as relative elapsed time; the cast requires the value
		/// to be a DateTime.
		/// </summary>
		private void testSuitSelectControl_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			if (e.Column.Name == TestUnitSelectTreeControlColumns.LastTest.ToString() &&
			    e.Node.Tag is TestCaseTreeItemHolder
			    && e.Value != null)
			{

				var dt = (DateTime)e.Value;
				e.Value = dt == DateTime.MinValue ? "–" : dt.FormatAgo(true);

			}


		}

		private void buttonCollapseAll_Click(object sender, EventArgs e)
		{
			testSuitsTreeView.CollapseAll();
		}

		/// <summary>
		/// Disposes the designer component container before the base class releases the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the buttons and tree, applies localized resources, and wires every handler
		/// above. The tree starts with checkboxes shown, cells not editable, and the column header
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(TestUnitSelectTreeControl));
			buttonSelectNone = new MySimpleButton();
			buttonSelectAll = new MySimpleButton();
			testSuitsTreeView = new ExtendedTreeListControl();
			NameColumn = new TreeListColumn();
			buttonCollapseAll = new MySimpleButton();
			((ISupportInitialize) testSuitsTreeView).BeginInit();
			SuspendLayout();
			// 
			// buttonSelectNone
			// 
			resources.ApplyResources(buttonSelectNone, "buttonSelectNone");
			buttonSelectNone.Appearance.Font = (Font) resources.GetObject("buttonSelectNone.Appearance.Font");
			buttonSelectNone.Appearance.FontSizeDelta = (int) resources.GetObject("buttonSelectNone.Appearance.FontSizeDelta");
			buttonSelectNone.Appearance.FontStyleDelta = (FontStyle) resources.GetObject("buttonSelectNone.Appearance.FontStyleDelta");
			buttonSelectNone.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonSelectNone.Appearance.GradientMode");
			buttonSelectNone.Appearance.Image = (Image) resources.GetObject("buttonSelectNone.Appearance.Image");
			buttonSelectNone.Appearance.Options.UseFont = true;
			buttonSelectNone.Name = "buttonSelectNone";
			buttonSelectNone.WantDrawFocusRectangle = true;
			buttonSelectNone.Click += buttonSelectNone_Click;
			// 
			// buttonSelectAll
			// 
			resources.ApplyResources(buttonSelectAll, "buttonSelectAll");
			buttonSelectAll.Appearance.Font = (Font) resources.GetObject("buttonSelectAll.Appearance.Font");
			buttonSelectAll.Appearance.FontSizeDelta = (int) resources.GetObject("buttonSelectAll.Appearance.FontSizeDelta");
			buttonSelectAll.Appearance.FontStyleDelta = (FontStyle) resources.GetObject("buttonSelectAll.Appearance.FontStyleDelta");
			buttonSelectAll.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonSelectAll.Appearance.GradientMode");
			buttonSelectAll.Appearance.Image = (Image) resources.GetObject("buttonSelectAll.Appearance.Image");
			buttonSelectAll.Appearance.Options.UseFont = true;
			buttonSelectAll.Name = "buttonSelectAll";
			buttonSelectAll.WantDrawFocusRectangle = true;
			buttonSelectAll.Click += buttonSelectAll_Click;
			// 
			// testSuitsTreeView
			// 
			resources.ApplyResources(testSuitsTreeView, "testSuitsTreeView");
			testSuitsTreeView.Columns.AddRange(new[] {NameColumn});
			testSuitsTreeView.Name = "testSuitsTreeView";
			testSuitsTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
			testSuitsTreeView.OptionsBehavior.Editable = false;
			testSuitsTreeView.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseDownFocused;
			testSuitsTreeView.OptionsFind.AllowIncrementalSearch = true;
			testSuitsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
			testSuitsTreeView.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
			testSuitsTreeView.OptionsView.ShowCheckBoxes = true;
			testSuitsTreeView.OptionsView.ShowColumns = false;
			testSuitsTreeView.OptionsView.ShowHorzLines = false;
			testSuitsTreeView.OptionsView.ShowIndentAsRowStyle = true;
			testSuitsTreeView.OptionsView.ShowIndicator = false;
			testSuitsTreeView.OptionsView.ShowVertLines = false;
			testSuitsTreeView.NeedUpdateUI += testSuitsTreeView_NeedUpdateUI;
			testSuitsTreeView.RefreshDynamicChildren += testSuitsTreeView_RefreshDynamicChildren;
			testSuitsTreeView.CompareNodeValues += testSuitsTreeView_CompareNodeValues;
			testSuitsTreeView.GetNodeDisplayValue += testSuitSelectControl_GetNodeDisplayValue;
			testSuitsTreeView.AfterCheckNode += testSuitsTreeView_AfterCheckNode;
			testSuitsTreeView.FocusedNodeChanged += testSuitsTreeView_FocusedNodeChanged;
			testSuitsTreeView.MouseClick += testSuitsTreeView_MouseClick;
			// 
			// NameColumn
			// 
			resources.ApplyResources(NameColumn, "NameColumn");
			NameColumn.FieldName = "NameColumn";
			NameColumn.ImageOptions.Alignment = (StringAlignment) resources.GetObject("NameColumn.ImageOptions.Alignment");
			NameColumn.ImageOptions.ImageIndex = (int) resources.GetObject("NameColumn.ImageOptions.ImageIndex");
			NameColumn.Name = "NameColumn";
			NameColumn.OptionsColumn.AllowSort = false;
			// 
			// buttonCollapseAll
			// 
			resources.ApplyResources(buttonCollapseAll, "buttonCollapseAll");
			buttonCollapseAll.Appearance.Font = (Font) resources.GetObject("buttonCollapseAll.Appearance.Font");
			buttonCollapseAll.Appearance.FontSizeDelta = (int) resources.GetObject("buttonCollapseAll.Appearance.FontSizeDelta");
			buttonCollapseAll.Appearance.FontStyleDelta = (FontStyle) resources.GetObject("buttonCollapseAll.Appearance.FontStyleDelta");
			buttonCollapseAll.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonCollapseAll.Appearance.GradientMode");
			buttonCollapseAll.Appearance.Image = (Image) resources.GetObject("buttonCollapseAll.Appearance.Image");
			buttonCollapseAll.Appearance.Options.UseFont = true;
			buttonCollapseAll.Name = "buttonCollapseAll";
			buttonCollapseAll.WantDrawFocusRectangle = true;
			buttonCollapseAll.Click += buttonCollapseAll_Click;
			// 
			// TestUnitSelectTreeControl
			// 
			resources.ApplyResources(this, "$this");
			Appearance.Font = (Font) resources.GetObject("TestUnitSelectTreeControl.Appearance.Font");
			Appearance.FontSizeDelta = (int) resources.GetObject("TestUnitSelectTreeControl.Appearance.FontSizeDelta");
			Appearance.FontStyleDelta = (FontStyle) resources.GetObject("TestUnitSelectTreeControl.Appearance.FontStyleDelta");
			Appearance.GradientMode = (LinearGradientMode) resources.GetObject("TestUnitSelectTreeControl.Appearance.GradientMode");
			Appearance.Image = (Image) resources.GetObject("TestUnitSelectTreeControl.Appearance.Image");
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(buttonCollapseAll);
			Controls.Add(buttonSelectNone);
			Controls.Add(buttonSelectAll);
			Controls.Add(testSuitsTreeView);
			Name = "TestUnitSelectTreeControl";
			Load += testSuitSelectControl_Load;
			((ISupportInitialize) testSuitsTreeView).EndInit();
			ResumeLayout(false);
		}
	}
}
