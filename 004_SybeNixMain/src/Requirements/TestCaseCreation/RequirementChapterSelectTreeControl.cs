/*
 * Shows requirement folders and documents from the current project as a checkbox tree and lets the
 * user check chapters, either freely with checks cascading to child nodes or as a single selection
 * that follows the focused node. populateRoot fills the tree once from the root folders and
 * documents, keeping only those the current user may view and, when reviews are enforced, only
 * accepted items. ensureTreeFilled guards that fill, so reading or writing SelectedItems fills the
 * tree on first use. Check changes pass through AfterCheckNode, setAllCheckState and
 * FocusedNodeChanged, which keep _checkCount in step and raise SelectionChanged. SelectedItems
 * rebuilds a tree from the checked nodes only, keeping their nesting.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.ComponentModel;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using DevExpress.XtraTreeList;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Requirements;
using DevExpress.XtraBars;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.UI.Helper.ExtendedTree;
using Ralvenor.VoyagerLibrary.Common.Collections;

namespace SybeNix.Main.Requirements.TestCaseCreation
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	public partial class RequirementChapterSelectTreeControl : ExtendedUserControlBase
	{
		#region Fields

		/// <summary>
		/// Created on the first fill for the hosting form and shared by every tree item holder
		/// through its context; later refills reuse it.
		/// </summary>
		private BarManager _barManager = null;
		/// <summary>
		/// Counts checked nodes tagged with a ReqChapterTreeItemHolder; checked documents and
		/// folders are not counted by the check handlers.
		/// </summary>
		private int _checkCount;
		/// <summary>
		/// True while AfterCheckNode pushes a check state down a subtree, so a re-entrant call
		/// during that push does not start another cascade.
		/// </summary>
		private bool _insideTraverseAfterCheck = false;
		private Project _project = null;
		/// <summary>
		/// Set by populateRoot and never reset, not even by Clear, so ensureTreeFilled fills the
		/// tree only once; Initialize refills regardless.
		/// </summary>
		private bool _treeFilled;
		private bool _singleSelect;
		/// <summary>
		/// Gap between the bottom of the buttons and the bottom of the tree, taken from the
		/// designer layout; SingleSelect uses it to restore the tree height when the buttons are
		/// shown again.
		/// </summary>
		private readonly int _delta;

		#endregion

		public RequirementChapterSelectTreeControl()
		{
			InitializeComponent();
			if (!DesignMode)
			{
				_project = MainHost.Current.CurrentProject;
				reqChaptersTreeView.SelectImageList = TreeImageResourceHelper.GetMainImageList();
				// Measured before SingleSelect can resize the tree; for example a button bottom of
				// 300 and a tree bottom of 270 give 30. Outside this branch the value stays 0.
				_delta = buttonSelectNone.Bottom - reqChaptersTreeView.Bottom;
			}
			_singleSelect = false;
		}

		#region Properties

		/// <summary>
		/// Hiding the buttons stretches the tree down to the buttons' bottom edge, and showing them
		/// shrinks it by _delta. With a tree top of 10, a button bottom of 300 and _delta 30, the
		/// height is 290 in single mode and 260 otherwise.
		/// </summary>
		[DefaultValue(false)]
		public bool SingleSelect
		{
			get
			{
				return _singleSelect;
			}
			set
			{
				_singleSelect = value;
				if (value)
				{
					buttonSelectAll.Visible = false;
					buttonSelectNone.Visible = false;
					reqChaptersTreeView.Height = buttonSelectAll.Bottom - reqChaptersTreeView.Top;
				}
				else
				{
					buttonSelectAll.Visible = true;
					buttonSelectNone.Visible = true;
					reqChaptersTreeView.Height = buttonSelectAll.Bottom - reqChaptersTreeView.Top - _delta;
				}
			}
		}

		/// <summary>
		/// Number of checked chapter nodes as kept by the check handlers; it does not walk the
		/// tree.
		/// </summary>
		public int CheckCount
		{
			get
			{
				return _checkCount;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ITree<ReqDocumentOrReqChapterHolder> SelectedItems
		{
			get
			{
				if (DesignMode)
				{
					return null;
				}
				// Fills the tree if needed, then copies only the checked nodes into a new tree; in
				// design mode the getter returns null instead.
				ensureTreeFilled();
				var result = NodeTree<ReqDocumentOrReqChapterHolder>.NewTree();
				fetchSelectedItems(result, null, reqChaptersTreeView, null);
				return result;
			}
			set
			{
				if (!DesignMode)
				{
					// Every node is first unchecked, then checked again if its holder's item
					// equals the data of any node in value, so the result matches value exactly
					// rather than adding to the current checks.
					ensureTreeFilled();
					reqChaptersTreeView.Traverse((traverseInfo) =>
					{
						traverseInfo.Node.Checked = false;
						foreach (var item in value.All.Nodes)
						{
							if (traverseInfo.Node.Tag is TreeItemHolderBase && Equals(((TreeItemHolderBase)traverseInfo.Node.Tag).Item, item.Data.Value))
							{
								traverseInfo.Node.Checked = true;
							}
						}
						traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
					});
				}
			}
		}

		/// <summary>
		/// When true, the tree is filled during the Load sequence; otherwise it is filled on first
		/// use of SelectedItems or by Initialize.
		/// </summary>
		[DefaultValue(false)]
		public bool AutoInitialize { get; set; }

		#endregion

		#region Methods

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
			// Both buttons stay disabled while the tree has no root nodes, e.g. before the first
			// fill or when the user may view nothing.
			buttonSelectAll.Enabled = reqChaptersTreeView.Nodes.Count > 0;
			buttonSelectNone.Enabled = reqChaptersTreeView.Nodes.Count > 0;
		}

		private void ensureTreeFilled()
		{
			if (!_treeFilled)
			{
				populateRoot();
			}
		}

		private void populateRoot()
		{
			// Empties the tree and raises SelectionChanged before refilling; _checkCount is not
			// reset here.
			Clear();
			checkAddAdditionalColumns();

			if (!DesignMode && _barManager == null)
			{
				_barManager = new BarManager()
					{
						Form = (Form)FindForm(),
					};
			}

			var context = new TreeItemHolderContext(_barManager);
			ReqFolderCollection rootFolders = _project.RequirementsManager.GetRootFolders();
			ReqDocumentCollection rootDocuments = _project.RequirementsManager.GetRootDocuments();
			User currentUser = _project.Settings.CurrentUser;
			// Filtering applies only when reviews are enabled and unreviewed items are not
			// allowed; otherwise every item the user may view is added.
			bool checkReview = _project.Settings.ReviewSettings.EnableReview && !_project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems;
			var reqFolderController = new ReqFolderTreeController(_project, currentUser);
			foreach (ReqFolder subFolder in rootFolders)
			{
				if (reqFolderController.CanViewFolder(subFolder))
				{
					var rootTih = new ReqFolderTreeItemHolder(context)
						{
							Item = subFolder,
						};

					// Decides per child item whether the holder adds it: items that are not
					// IReviewable always pass, reviewable ones only when their state is Accepted.
					rootTih.WantAddItem += new TreeItemHolderBase.WantAddItemDelegate((item, state) =>
					{
						if (!checkReview)
						{
							return true;
						}
						var reviewable = item as IReviewable;
						if (reviewable == null)
						{
							return true;
						}
						return reviewable.ReviewState == ReviewItemState.Accepted;
					});

					rootTih.AfterUpdateToNode += new EventHandler<AfterUpdateToNodeEventArgs>(rootTih_AfterUpdateToNode);
					rootTih.AddToTreeViewAsRoot(reqChaptersTreeView);
				}
			}
			// Documents are added as root nodes after all folders, so folders appear first in the
			// tree.
			var reqDocController = new ReqDocumentTreeController(_project, currentUser);
			foreach (ReqDocument reqDocument in rootDocuments)
			{
				if (reqDocController.CanViewDocument(reqDocument))
				{
					var reqDocumentHolder = new ReqDocumentTreeItemHolder(context)
						{
							Item = reqDocument,
						};
					reqDocumentHolder.WantAddItem += new TreeItemHolderBase.WantAddItemDelegate((item, state) =>
					{
						if (!checkReview)
						{
							return true;
						}
						var reviewable = item as IReviewable;
						if (reviewable == null)
						{
							return true;
						}
						return reviewable.ReviewState == ReviewItemState.Accepted;
					});

					reqDocumentHolder.AfterUpdateToNode += new EventHandler<AfterUpdateToNodeEventArgs>(rootTih_AfterUpdateToNode);
					reqDocumentHolder.AddToTreeViewAsRoot(reqChaptersTreeView);
				}
			}
			// The first root node is selected and expanded so the tree opens with something
			// focused.
			if (reqChaptersTreeView.Nodes.Count > 0)
			{
				var firstNode = reqChaptersTreeView.Nodes[0];
				reqChaptersTreeView.SelectOneNode(firstNode);
				firstNode.Expanded = true;
			}
			_treeFilled = true;

			// The designer sets ShowColumns to false, so column fitting happens only if that
			// option is changed.
			if (reqChaptersTreeView.OptionsView.ShowColumns)
			{
				reqChaptersTreeView.BestFitColumns(true);
			}
		}

		void rootTih_AfterUpdateToNode(object sender, AfterUpdateToNodeEventArgs e)
		{
		}

		private void checkAddAdditionalColumns()
		{
		}

		public void Clear()
		{
			reqChaptersTreeView.Nodes.Clear();
			notifySelectionChanged();
		}

		private void setAllCheckState(CheckState checkState)
		{
			bool check = checkState == CheckState.Checked;
			// Only nodes whose check state actually changes touch the count, so pressing Select
			// All twice does not double count: with three chapters of which one is checked, the
			// count goes from 1 to 3.
			reqChaptersTreeView.Traverse((traverseInfo) =>
			{
				if (traverseInfo.Node.Checked != check)
				{
					traverseInfo.Node.Checked = check;
					if (traverseInfo.Node.Tag is ReqChapterTreeItemHolder && traverseInfo.Node.Checked)
					{
						_checkCount++;
					}
					else if (traverseInfo.Node.Tag is ReqChapterTreeItemHolder)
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
		private void notifySelectionChanged()
		{
			// Copies the delegate to a local so a handler removed between the null test and the
			// call cannot cause a null invocation.
			var selectionChanged = SelectionChanged;
			if (selectionChanged != null)
			{
				selectionChanged(this, EventArgs.Empty);
			}
		}

		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.Force))
			{
				setAllCheckState(CheckState.Checked);
				UpdateUI();
			}
		}

		private void buttonSelectNone_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this, WaitCursorOption.Force))
			{
				setAllCheckState(CheckState.Unchecked);
				UpdateUI();
			}
		}

		/// <summary>
		/// Walks the source tree recursively and adds each checked node under the copy of its
		/// nearest checked ancestor, or at the root if none. Unchecked nodes add nothing, but their
		/// children are still visited with the same parent: a checked document, an unchecked
		/// chapter A and a checked chapter B below it yield B as a direct child of the document.
		/// Dynamic child placeholders are skipped.
		/// </summary>
		private static void fetchSelectedItems(ITree<ReqDocumentOrReqChapterHolder> destination, INode<ReqDocumentOrReqChapterHolder> parentDestinationNode, ExtendedTreeListControl source, TreeListNode parentSourceNode)
		{
			foreach (TreeListNode sourceNode in parentSourceNode == null ? source.Nodes : parentSourceNode.Nodes)
			{
				if (source.IsDynamicChildPlaceholderNode(sourceNode))
				{
					continue;
				}
				INode<ReqDocumentOrReqChapterHolder> destinationNode;
				if (sourceNode.Checked)
				{
					// The cast assumes every real node is tagged with a TreeItemHolderBase.
					var reqDocumentOrReqChapter = new ReqDocumentOrReqChapterHolder(((TreeItemHolderBase)sourceNode.Tag).Item);
					destinationNode = parentDestinationNode == null ? destination.AddChild(reqDocumentOrReqChapter) : parentDestinationNode.AddChild(reqDocumentOrReqChapter);
				}
				else
				{
					destinationNode = parentDestinationNode;
				}
				fetchSelectedItems(destination, destinationNode, source, sourceNode);
			}
		}

		private void testSuitSelectControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Fills, pushes items to the controls and updates the buttons, then hooks Shown so
				// the buttons are updated again once the form is visible.
				InitiallyFillLists();
				FillItemToControls();
				UpdateUI();
				var parentForm = FindForm();
				if (parentForm != null)
				{
					parentForm.Shown += new System.EventHandler(form_Shown);
					parentForm.FormClosing += testSuitSelectControl_FormClosing;
				}
			}
		}

		private void form_Shown(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void testSuitSelectControl_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void reqChaptersTreeView_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// A right click moves the selection to the node under the cursor before any
				// further handling.
				var targetNode = reqChaptersTreeView.CalcHitInfo(e.Location).Node;
				reqChaptersTreeView.SelectOneNode(targetNode);
			}
		}

		private void reqChaptersTreeView_NeedUpdateUI(object sender, EventArgs e)
		{
			UpdateUI();
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validiere Argumente von öffentlich zugänglichen Methoden.", MessageId = "1", Justification = "Wird durch Methodenaufrufe kontrolliert.")]
		public void Initialize(Project project)
		{
			_project = project;
			populateRoot();
		}

		private void reqChaptersTreeView_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// First the node's own change adjusts the count, then, outside single mode and outside
			// a running cascade, the same state is pushed to the subtree.
			if (e.Node.Tag is ReqChapterTreeItemHolder)
			{
				if (e.Node.Checked)
				{
					_checkCount++;
				}
				else
				{
					_checkCount--;
					_checkCount = Math.Max(0, _checkCount);
				}
			}
			if (!_insideTraverseAfterCheck && !SingleSelect)
			{
				using (new WaitCursor(this))
				{
					_insideTraverseAfterCheck = true;
					try
					{
						reqChaptersTreeView.Traverse(e.Node, (traverseInfo) =>
						{
							// Each visited node adjusts the count only when its state really
							// changes, so nodes already in the target state are not counted twice.
							var oldChecked = traverseInfo.Node.Checked;
							traverseInfo.Node.Checked = e.Node.Checked;
							var newChecked = traverseInfo.Node.Checked;
							if (traverseInfo.Node.Tag is ReqChapterTreeItemHolder)
							{
								if (newChecked && !oldChecked)
								{
									_checkCount++;
								}
								else if (!newChecked && oldChecked)
								{
									_checkCount--;
								}
							}
							traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
						});
					}
					finally
					{
						// Cleared in finally so an exception during the cascade cannot leave later
						// checks without cascading.
						_insideTraverseAfterCheck = false;
					}
				}
			}
			UpdateUI();
			notifySelectionChanged();
		}

		/// <summary>
		/// Lets the node's holder load its lazily created children when the tree asks for them.
		/// </summary>
		private void reqChaptersTreeView_RefreshDynamicChildren(object sender, RefreshExtendedTreeDynamicChildrenEventArgs e)
		{
			((TreeItemHolderBase)e.Node.Tag).RefreshDynamicChildren();
		}

		private void reqChaptersTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			// In single mode focus drives the check: all checks are cleared, then only the newly
			// focused node is checked and counted, whatever its tag.
			if (SingleSelect)
			{
				setAllCheckState(CheckState.Unchecked);
				if (e.Node != null)
				{
					e.Node.Checked = true;
					_checkCount++;
				}
				UpdateUI();
				notifySelectionChanged();
			}
			else
			{
				UpdateUI();
			}
		}

		#endregion
	}
}
