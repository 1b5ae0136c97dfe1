/*
 * Shows a test plan's root planned test units as a checkbox tree and turns the checked nodes into
 * an ITree of holders for the caller. Assigning TestPlan rebuilds the tree through populateRoot,
 * which adds the root holders, expands everything, checks every node and raises CheckChanged. The
 * SelectedItems getter and setter call ensureTreeFilled first, so the tree is built on first use
 * if no plan assignment has built it yet. The AfterCheckNode handler copies a node's check state
 * to its children and, when MustHaveParentTestSuitForTestCase is on, ties test cases to their
 * parent unit. UpdateUI sets the select buttons from the total and checked node counts and runs
 * after most tree events.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestUnits
{
	public class PlannedTestUnitSelectControl : ExtendedUserControlBase
	{
		public PlannedTestUnitSelectControl()
		{
			InitializeComponent();
			DisplayPlannedTestCases = true;
			DisplayPlannedTestCaseVariants = true;
			if (!DesignMode)
			{
				// The image list is only loaded at run time, because the resource helper is not
				// needed in the designer.
				testSuitsTreeView.SelectImageList = TreeImageResourceHelper.GetMainImageList();
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TestPlan TestPlan
		{
			get => _testPlan;
			// Every assignment rebuilds the whole tree, so earlier checks are lost; populateRoot
			// reads TemplateRootPlannedTestUnits from the plan directly, so a non-null plan is
			// required.
			set
			{
				_testPlan = value;
				populateRoot();
			}
		}

		/// <summary>
		/// Both display flags are read only when populateRoot builds the holder context, so
		/// changing them later shows no effect until the tree is rebuilt.
		/// </summary>
		[DefaultValue(true)]
		public bool DisplayPlannedTestCases { get; set; }

		[DefaultValue(true)]
		public bool DisplayPlannedTestCaseVariants { get; set; }

		/// <summary>
		/// Counts checked nodes of every kind, while CheckTestCasesCount counts only checked nodes
		/// tagged as PlannedTestCaseTreeItemHolder.
		/// </summary>
		public int CheckCount => testSuitsTreeView.CheckedNodeCount;

		public int CheckTestCasesCount
		{
			get
			{
				int count = 0;
				testSuitsTreeView.NodesIterator.DoOperation(
					n =>
						{
							if (n.Checked && n.Tag is PlannedTestCaseTreeItemHolder)
							{
								count++;
							}
						});

				return count;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ITree<PlannedTestUnitOrCaseOrVariantHolder> SelectedItems
		{
			get
			{
				// Returns null in the designer so the designer never builds the tree or reads a
				// plan.
				if (DesignMode)
				{
					return null;
				}

				ensureTreeFilled();
				ITree<PlannedTestUnitOrCaseOrVariantHolder> destination =
					NodeTree<PlannedTestUnitOrCaseOrVariantHolder>.NewTree();
				// For example, with unit U checked, its case C unchecked and C's variant V
				// checked, the result holds U with V as its direct child, because unchecked nodes
				// pass their parent on.
				fetchSelectedItems(destination, null, testSuitsTreeView, null);
				return destination;
			}
			set
			{
				// Each node is first unchecked, then checked if its holder's Item equals the value
				// of any node in the given tree; the given tree must be non-null, and the cost
				// grows with nodes times items.
				if (!DesignMode)
				{
					ensureTreeFilled();
					testSuitsTreeView.NodesIterator.DoOperation(
						n =>
							{
								n.Checked = false;
								foreach (INode<PlannedTestUnitOrCaseOrVariantHolder> inode in value.All.Nodes)
								{
									if (n.Tag is TreeItemHolderBase holder && Equals(holder.Item, inode.Data.Value))
									{
										n.Checked = true;
									}
								}
							});
				}
			}
		}

		[DefaultValue(false)]
		public bool MustHaveParentTestSuitForTestCase { get; set; }

		[DefaultValue(false)]
		public bool AutoInitialize { get; set; }

		/// <summary>
		/// With AutoInitialize set, the tree is filled during initial list filling instead of
		/// waiting for the first SelectedItems access.
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			if (AutoInitialize)
			{
				ensureTreeFilled();
			}
		}

		public override void UpdateUI()
		{
			base.UpdateUI();
			// For example, with 5 nodes of which 5 are checked, Select All is disabled while
			// Select None and Invert stay enabled; with 0 nodes all three are disabled.
			int totalNodeCount = testSuitsTreeView.TotalNodeCount;
			int checkedNodeCount = testSuitsTreeView.CheckedNodeCount;
			buttonSelectAll.Enabled = totalNodeCount > 0 && checkedNodeCount < totalNodeCount;
			buttonSelectNone.Enabled = totalNodeCount > 0 && checkedNodeCount > 0;
			buttonSelectInvert.Enabled = totalNodeCount > 0;
		}

		private void ensureTreeFilled()
		{
			// _treeFilled is only set by populateRoot and never reset, so after Clear this does
			// not refill the tree.
			if (!_treeFilled)
			{
				populateRoot();
			}
		}

		private void populateRoot()
		{
			// Clearing first keeps repeated plan assignments from stacking duplicate roots.
			Clear();
			if (!DesignMode && _barManager == null)
			{
				// The BarManager is made once and bound to whatever form contains the control at
				// that moment.
				_barManager = new BarManager {Form = FindForm()};
			}

			var context = new TreeItemHolderContext(_barManager)
			{
				DisplayTestCases = DisplayPlannedTestCases,
				DisplayTestCaseVariants = DisplayPlannedTestCaseVariants
			};

			foreach (PlannedTestUnit plannedTestUnit in _testPlan.TemplateRootPlannedTestUnits)
			{
				var testSuitTreeItemHolder = new PlannedTestUnitTreeItemHolder(context)
				{
					Item = plannedTestUnit
				};

				testSuitTreeItemHolder.AddToTreeViewAsRoot(testSuitsTreeView);
			}

			if (testSuitsTreeView.Nodes.Count > 0)
			{
				TreeListNode rootNode = testSuitsTreeView.Nodes[0];
				testSuitsTreeView.SelectOneNode(rootNode);
				rootNode.Expanded = true;
			}

			// Every node is expanded and checked after filling, so a new tree starts fully
			// selected and listeners hear about it.
			_treeFilled = true;
			testSuitsTreeView.ExpandAll();
			setAllCheckState(CheckState.Checked);
			notifyCheckChanged();
		}

		public void Clear()
		{
			testSuitsTreeView.Nodes.Clear();
		}

		private void setAllCheckState(CheckState checkState)
		{
			testSuitsTreeView.NodesIterator.DoOperation(n => n.Checked = checkState == CheckState.Checked);
		}

		/// <summary>
		/// CheckChanged is raised after the wait cursor is disposed, so listeners run with the
		/// normal cursor.
		/// </summary>
		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.DontFetchFocusFast))
			{
				setAllCheckState(CheckState.Checked);
				UpdateUI();
			}
			notifyCheckChanged();
		}

		private void buttonSelectNone_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.DontFetchFocusFast))
			{
				setAllCheckState(CheckState.Unchecked);
				UpdateUI();
			}
			notifyCheckChanged();
		}

		private void testSuitsTreeView_AfterCheckNode(object sender, NodeEventArgs e)
		{
			if (e.Node.Checked)
			{
				_checkCount++;
			}
			else
			{
				_checkCount--;
				// The clamp keeps the running count from dropping below zero.
				_checkCount = Math.Max(0, _checkCount);
			}

			// If the child updates below raise this handler again, the flag makes those nested
			// calls skip propagation, so only the node the user changed drives the cascade;
			// finally clears the flag even on an exception.
			if (!_insideTraverseAfterCheck)
			{
				_insideTraverseAfterCheck = true;
				try
				{
					testSuitsTreeView.NodesIterator.DoLocalOperation(
						n => n.Checked = e.Node.Checked, e.Node.Nodes);
					// Checking a test case also checks its parent, and unchecking a unit unchecks
					// its checked direct test case children; the parent of a test case node must
					// exist.
					if (MustHaveParentTestSuitForTestCase)
					{
						if (e.Node.Checked && e.Node.Tag is PlannedTestCaseTreeItemHolder)
						{
							e.Node.ParentNode.Checked = true;
						}
						else if (!e.Node.Checked && e.Node.Tag is PlannedTestUnitTreeItemHolder)
						{
							foreach (TreeListNode child in e.Node.Nodes)
							{
								if (child.Checked && child.Tag is PlannedTestCaseTreeItemHolder)
								{
									child.Checked = false;
								}
							}
						}
					}
				}
				finally
				{
					_insideTraverseAfterCheck = false;
				}
			}
			// These run on nested calls too, so listeners may be notified several times for one
			// click.
			notifyCheckChanged();
			UpdateUI();
		}

		public event EventHandler CheckChanged;

		private void notifyCheckChanged()
		{
			if (CheckChanged != null)
			{
				CheckChanged(this, EventArgs.Empty);
			}
		}

		private static void fetchSelectedItems(ITree<PlannedTestUnitOrCaseOrVariantHolder> destination, INode<PlannedTestUnitOrCaseOrVariantHolder> parentDestinationNode,
			ExtendedTreeListControl source, TreeListNode parentSourceNode)
		{
			// A null parent source node means the walk starts at the tree's roots and adds to the
			// destination's top level.
			foreach (TreeListNode child in parentSourceNode == null ? source.Nodes : parentSourceNode.Nodes)
			{
				// Placeholder nodes stand for dynamic children not yet loaded and carry no item,
				// so they are skipped.
				if (source.IsDynamicChildPlaceholderNode(child))
				{
					continue;
				}

				INode<PlannedTestUnitOrCaseOrVariantHolder> plannedTestUnitNode;
				if (child.Checked)
				{
					var plannedTestUnitOrCaseOrVariantHolder =
						new PlannedTestUnitOrCaseOrVariantHolder(
							((TreeItemHolderBase) child.Tag).Item);
					plannedTestUnitNode = parentDestinationNode == null
						? destination.AddChild(plannedTestUnitOrCaseOrVariantHolder)
						: parentDestinationNode.AddChild(plannedTestUnitOrCaseOrVariantHolder);
				}
				else
				{
					// An unchecked node adds nothing, but its children are still visited and hang
					// off the nearest checked ancestor, or the top level if none.
					plannedTestUnitNode = parentDestinationNode;
				}

				fetchSelectedItems(destination, plannedTestUnitNode, source, child);
			}
		}

		[SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
		private void testSuitSelectControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Lists are filled before items are copied to controls, and the buttons are set
				// last so they reflect the filled tree.
				InitiallyFillLists();
				FillItemToControls();
				UpdateUI();
				Form form = FindForm();
				if (form != null)
				{
					// Buttons are refreshed again once the form is shown, when the tree has its
					// final content.
					form.Shown += new EventHandler(form_Shown);
					form.FormClosing += new FormClosingEventHandler(testSuitSelectControl_FormClosing);
				}
			}
		}

		[SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
		private void form_Shown(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void testSuitSelectControl_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void treeView_MouseUp(object sender, MouseEventArgs e)
		{
			var treeList = (TreeList) sender;
			// Only a plain right click while the tree is idle selects the node under the pointer,
			// and only if the click lands on the node's image, indent, expand button, state image
			// or cell.
			if (e.Button == MouseButtons.Right && ModifierKeys == Keys.None &&
			    treeList.State == TreeListState.Regular)
			{
				Point clientPoint = treeList.PointToClient(MousePosition);
				TreeListHitInfo info = treeList.CalcHitInfo(clientPoint);

				if (info.HitInfoType == HitInfoType.SelectImage ||
				    info.HitInfoType == HitInfoType.RowIndent ||
				    info.HitInfoType == HitInfoType.Button ||
				    info.HitInfoType == HitInfoType.StateImage ||
				    info.HitInfoType == HitInfoType.Cell)
				{
					if (info.Node != null)
					{
						testSuitsTreeView.SelectOneNode(info.Node);
					}
				}

				UpdateUI();
			}
		}

		private void testSuitsTreeView_NeedUpdateUI(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void buttonSelectInvert_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.DontFetchFocusFast))
			{
				testSuitsTreeView.NodesIterator.DoOperation(n => n.Checked = !n.Checked);
				UpdateUI();
			}
			notifyCheckChanged();
		}

		private void testSuitsTreeView_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void testSuitsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			UpdateUI();
		}

		private void testSuitsTreeView_ExpandDynamicChildren(object sender, RefreshExtendedTreeDynamicChildrenEventArgs e)
		{
			// The holder in the node's Tag loads its own children when the tree asks for them.
			var node = (TreeItemHolderBase) e.Node.Tag;
			node.RefreshDynamicChildren();
		}

		private void buttonExpandAll_Click(object sender, EventArgs e)
		{
			testSuitsTreeView.ExpandAll();
		}

		private void buttonCollapseAll_Click(object sender, EventArgs e)
		{
			testSuitsTreeView.CollapseAll();
		}

		#region Component Designer generated code

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		/// <exclude />
		/// <exclude />
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof (PlannedTestUnitSelectControl));
			this.buttonSelectInvert = new MySimpleButton();
			this.buttonSelectNone = new MySimpleButton();
			this.buttonSelectAll = new MySimpleButton();
			this.testSuitsTreeView = new ExtendedTreeListControl();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.buttonExpandAll = new MySimpleButton();
			this.buttonCollapseAll = new MySimpleButton();
			((System.ComponentModel.ISupportInitialize) (this.testSuitsTreeView)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSelectInvert
			// 
			resources.ApplyResources(this.buttonSelectInvert, "buttonSelectInvert");
			this.buttonSelectInvert.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonSelectInvert.Appearance.Font")));
			this.buttonSelectInvert.Appearance.Options.UseFont = true;
			this.buttonSelectInvert.Name = "buttonSelectInvert";
			this.buttonSelectInvert.WantDrawFocusRectangle = true;
			this.buttonSelectInvert.Click += new System.EventHandler(this.buttonSelectInvert_Click);
			// 
			// buttonSelectNone
			// 
			resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
			this.buttonSelectNone.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonSelectNone.Appearance.Font")));
			this.buttonSelectNone.Appearance.Options.UseFont = true;
			this.buttonSelectNone.Name = "buttonSelectNone";
			this.buttonSelectNone.WantDrawFocusRectangle = true;
			this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
			// 
			// buttonSelectAll
			// 
			resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
			this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonSelectAll.Appearance.Font")));
			this.buttonSelectAll.Appearance.Options.UseFont = true;
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.WantDrawFocusRectangle = true;
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// testSuitsTreeView
			// 
			resources.ApplyResources(this.testSuitsTreeView, "testSuitsTreeView");
			this.testSuitsTreeView.Columns.AddRange(new[] {
            this.treeListColumn1});
			this.testSuitsTreeView.Name = "testSuitsTreeView";
			this.testSuitsTreeView.OptionsBehavior.Editable = false;
			this.testSuitsTreeView.OptionsBehavior.ResizeNodes = false;
			this.testSuitsTreeView.OptionsMenu.EnableColumnMenu = false;
			this.testSuitsTreeView.OptionsMenu.EnableFooterMenu = false;
			this.testSuitsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.testSuitsTreeView.OptionsView.ShowCheckBoxes = true;
			this.testSuitsTreeView.OptionsView.ShowColumns = false;
			this.testSuitsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.testSuitsTreeView.OptionsView.ShowHorzLines = false;
			this.testSuitsTreeView.OptionsView.ShowIndicator = false;
			this.testSuitsTreeView.OptionsView.ShowVertLines = false;
			this.testSuitsTreeView.NeedUpdateUI += new System.EventHandler(this.testSuitsTreeView_NeedUpdateUI);
			this.testSuitsTreeView.RefreshDynamicChildren += new System.EventHandler<RefreshExtendedTreeDynamicChildrenEventArgs>(this.testSuitsTreeView_ExpandDynamicChildren);
			this.testSuitsTreeView.AfterCheckNode += new NodeEventHandler(this.testSuitsTreeView_AfterCheckNode);
			this.testSuitsTreeView.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.testSuitsTreeView_FocusedNodeChanged);
			this.testSuitsTreeView.SelectionChanged += new System.EventHandler(this.testSuitsTreeView_SelectionChanged);
			this.testSuitsTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
			// 
			// treeListColumn1
			// 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.FieldName = "Name";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// buttonExpandAll
			// 
			resources.ApplyResources(this.buttonExpandAll, "buttonExpandAll");
			this.buttonExpandAll.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonExpandAll.Appearance.Font")));
			this.buttonExpandAll.Appearance.Options.UseFont = true;
			this.buttonExpandAll.Name = "buttonExpandAll";
			this.buttonExpandAll.WantDrawFocusRectangle = true;
			this.buttonExpandAll.Click += new System.EventHandler(this.buttonExpandAll_Click);
			// 
			// buttonCollapseAll
			// 
			resources.ApplyResources(this.buttonCollapseAll, "buttonCollapseAll");
			this.buttonCollapseAll.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonCollapseAll.Appearance.Font")));
			this.buttonCollapseAll.Appearance.Options.UseFont = true;
			this.buttonCollapseAll.Name = "buttonCollapseAll";
			this.buttonCollapseAll.WantDrawFocusRectangle = true;
			this.buttonCollapseAll.Click += new System.EventHandler(this.buttonCollapseAll_Click);
			// 
			// PlannedTestUnitSelectControl
			// 
			this.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("PlannedTestUnitSelectControl.Appearance.BackColor")));
			this.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("PlannedTestUnitSelectControl.Appearance.Font")));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.testSuitsTreeView);
			this.Controls.Add(this.buttonCollapseAll);
			this.Controls.Add(this.buttonExpandAll);
			this.Controls.Add(this.buttonSelectInvert);
			this.Controls.Add(this.buttonSelectNone);
			this.Controls.Add(this.buttonSelectAll);
			this.Name = "PlannedTestUnitSelectControl";
			this.Load += new System.EventHandler(this.testSuitSelectControl_Load);
			((System.ComponentModel.ISupportInitialize) (this.testSuitsTreeView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Running count of checked nodes, raised and lowered in the AfterCheckNode handler.
		/// </summary>
		private int _checkCount;
		/// <summary>
		/// Set while the AfterCheckNode handler is propagating, so nested check events do not
		/// cascade again.
		/// </summary>
		private bool _insideTraverseAfterCheck;
		private TestPlan _testPlan;
		/// <summary>
		/// Set by populateRoot so ensureTreeFilled builds the tree only once.
		/// </summary>
		private bool _treeFilled;
		/// <summary>
		/// Created once and handed to every TreeItemHolderContext built by populateRoot.
		/// </summary>
		private BarManager _barManager;
		private MySimpleButton buttonSelectInvert;
		private MySimpleButton buttonSelectNone;
		private MySimpleButton buttonSelectAll;
		private MySimpleButton buttonExpandAll;
		private MySimpleButton buttonCollapseAll;
		private ExtendedTreeListControl testSuitsTreeView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
	}
}
