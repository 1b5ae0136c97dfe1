/*
 * Shows the main left-hand tree of test plans and, for users with the Administrator, Executor or
 * Designer role, test units, built from item holders kept in each node's Tag. Fill rebuilds the
 * roots, restores the saved selection and then raises a focused-node notification; the selection
 * path is saved to and restored from user settings under a key built from the control's Name.
 * Objects are found through a locator map, then a hierarchy lookup, then a full traversal. Drag
 * and drop reads DevExpress's private drag state to learn the insert direction and asks the target
 * holder whether each selected source may be dropped on it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.Nodes;
using AppHost = SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.Filtering;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.UI.Main.LeftTree
{
	/// <summary>
	/// Every node's Tag is cast to TreeItemHolderBase throughout, so each node added to this tree
	/// must carry a holder in its Tag.
	/// </summary>
	public class CoreMainTreeControlNew : ExtendedTreeListControl
	{
		/// <summary>
		/// Designer container; it is disposed in Dispose only when non-null.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Created on first populateRoot outside design mode and handed to every item holder
		/// through TreeItemHolderContext.
		/// </summary>
		private BarManager _barManager = null;
		/// <summary>
		/// Null means no filter was set; FilterInformationIntelligent turns that into the project's
		/// NoFilter.
		/// </summary>
		private TreeFilterInformation _filterInformation = null;
		/// <summary>
		/// While true, RestoreCurrentSelectedPage and StoreCurrentPageSelection do nothing, so a
		/// rebuild cannot overwrite the saved selection path.
		/// </summary>
		private bool _ignoreSelectionChanges = false;
		/// <summary>
		/// Created lazily by TreeMapLocator and cleared at the start of each populateRoot.
		/// </summary>
		private TreeMapLocatorNew _treeMapLocator = null;
		
		/// <summary>
		/// InitializeComponent wires the expand, collapse, sort and key handlers that the rest of
		/// the class relies on.
		/// </summary>
		public CoreMainTreeControlNew()
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Built on first access with this control as owner, then reused until the control is
		/// discarded.
		/// </summary>
		internal TreeMapLocatorNew TreeMapLocator
		{
			[DebuggerStepThrough]
			get
			{
				if (this._treeMapLocator == null)
				{
					this._treeMapLocator = new TreeMapLocatorNew(this);
				}
				return this._treeMapLocator;
			}
		}
		
		/// <summary>
		/// Computed anew on each read from the current SelectedNodes; see getSelectionType for how
		/// mixed selections are reported.
		/// </summary>
		public TreeSelectionType CurrentSelectedType
		{
			get
			{
				return getSelectionType(this.SelectedNodes);
			}
		}
		
		/// <summary>
		/// Returns null in design mode; otherwise builds a new collection holding the business
		/// object of each selected node's holder, in selection order.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DBObjectBaseCollection CurrentSelectedObjects
		{
			get
			{
				if (AppHost.Host.IsDesignMode)
				{
					return null;
				}
				DBObjectBaseCollection list = new DBObjectBaseCollection();
				foreach (TreeListNode node in this.SelectedNodes)
				{
					list.Add(((TreeItemHolderBase) node.Tag).Item);
				}
				return list;
			}
		}

        /// <summary>
        /// Fill sets this flag internally; outside callers can also set it to stop selection
        /// persistence during their own bulk changes.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IgnoreSelectionChanges
        {
            get
            {
                return this._ignoreSelectionChanges;
            }
            set
            {
                this._ignoreSelectionChanges = value;
            }
        }

		/// <summary>
		/// Returns an empty collection when nothing is selected, never null, and builds a new
		/// collection on each read.
		/// </summary>
		public TreeItemHolderBaseCollection CurrentSelectedItemHolders
		{
			get
			{
				TreeItemHolderBaseCollection list = new TreeItemHolderBaseCollection();
				if (this.SelectedNodes.Count <= 0)
				{
					return list;
				}
				foreach (TreeListNode node in this.SelectedNodes)
				{
					list.Add((TreeItemHolderBase)node.Tag ); 
				}
				return list;
			}
		}
		
		public TreeFilterInformation FilterInformation
		{
			get
			{
				return this._filterInformation;
			}
		}
		
		/// <summary>
		/// Falls back to the current project's NoFilter, so callers always receive a filter object
		/// as long as a project is present.
		/// </summary>
		public TreeFilterInformation FilterInformationIntelligent
		{
			get
			{
				if (this._filterInformation == null)
				{
					return AppHost.Host.Current.CurrentProject.FilterManager.NoFilter;
				}
				return this._filterInformation;
			}
		}
		
		public BarManager BarManager
		{
			get
			{
				return this._barManager;
			}
		}
		
		/// <summary>
		/// Rebuilds the whole tree inside BeginUpdate/EndUpdate so the control repaints once.
		/// </summary>
		public void Fill()
		{
			this.BeginUpdate();
			try
			{
				// Raised only around Clear and populateRoot and reset before
				// RestoreCurrentSelectedPage, because that method returns at once while the flag
				// is true.
				this._ignoreSelectionChanges = true;
				try
				{
					this.Nodes.Clear();
					this.populateRoot();
				}
				finally
				{
					this._ignoreSelectionChanges = false;
				}
				this.RestoreCurrentSelectedPage();
				this.ClearNavigationList();
			}
			finally
			{
				this.EndUpdate();
			}
			// After EndUpdate the focused-node notification is sent with the first selected node
			// (or null) as both old and new node, so listeners refresh even if the focus did not
			// move.
			TreeListNodes selectedNodes = this.SelectedNodes;
			TreeListNode selectedNode = (selectedNodes.Count <= 0) ? null : selectedNodes[0];
			FocusedNodeChangedEventArgs e = new FocusedNodeChangedEventArgs(selectedNode, selectedNode);
			this.NoifyFocusedNodeChanged(e);
		}
		
		/// <summary>
		/// The test plan root is always added; the test unit root is added only if the current user
		/// has one of the three listed roles.
		/// </summary>
		private void populateRoot()
		{
			this.TreeMapLocator.Clear();
			// The BarManager is created only once and bound to the containing form; in design mode
			// it stays null and the holders get a null manager.
			if (!base.DesignMode && (this._barManager == null))
			{
				this._barManager = new BarManager();
				BarManager manager1 = this._barManager;
				manager1.Form = base.FindForm();
			}
			TreeItemHolderContext itemHolderContext = new TreeItemHolderContext(this._barManager);
			TestPlanRootTreeItemHolder tplanRootHolder = new TestPlanRootTreeItemHolder(itemHolderContext);
			tplanRootHolder.AddToTreeView(this);
			if (UserManager.UserHasRole(AppHost.Host.Current.CurrentProject.Settings.CurrentUser, UserRole.Administrator, UserRole.Executor, UserRole.Designer))
			{
				TestUnitRootTreeItemHolder testUnitRootHolder = new TestUnitRootTreeItemHolder(itemHolderContext);
				testUnitRootHolder.AddToTreeView(this);
			}
		}
		
		/// <summary>
		/// Lets a double click on a node run its own action without also expanding the node.
		/// </summary>
		private void CoreMainTreeControlNew_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			this.protectDoubleClickOnNode(e);
		}
		
		private void CoreMainTreeControlNew_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
		{
			this.protectDoubleClickOnNode(e);
		}
		
		/// <summary>
		/// The WasDoubleClick flag is consumed here, so only the first expand after a double click
		/// is cancelled.
		/// </summary>
		private void protectDoubleClickOnNode(BeforeExpandEventArgs e)
		{
			if (base.WasDoubleClick)
			{
				e.CanExpand = false;
				base.WasDoubleClick = false;
			}
		}
		
		/// <summary>
		/// Same rule as the expand overload: a pending double click cancels one collapse and clears
		/// the flag.
		/// </summary>
		private void protectDoubleClickOnNode(BeforeCollapseEventArgs e)
		{
			if (base.WasDoubleClick)
			{
				e.CanCollapse = false;
				base.WasDoubleClick = false;
			}
		}

		/// <summary>
		/// With no nodes the result is None if a project is loaded and NoProjectOpened otherwise;
		/// for example, two TestCase nodes give TestCase, while a TestCase plus a TestPlan give
		/// Multiple.
		/// </summary>
		private static TreeSelectionType getSelectionType(TreeListNodes nodes)
		{
			if ((nodes == null) || (nodes.Count <= 0))
			{
				if (AppHost.Host.Current.CurrentProject.IsLoaded)
				{
					return TreeSelectionType.None;
				}
				return TreeSelectionType.NoProjectOpened;
			}

		    TreeSelectionType selectionType = ((TreeItemHolderBase)nodes[0].Tag).NodeType;

		    // Compares every later node with the first one and returns Multiple at the first
		    // difference.
		    for (int i = 1; i < nodes.Count; i++)
			{
			    TreeSelectionType type2 = ((TreeItemHolderBase)nodes[i].Tag).NodeType;
				if (type2 != selectionType)
				{
					return TreeSelectionType.Multiple;
				}
			}

			return selectionType;
		}

		/// <summary>
		/// Stores the filter first, so a following Fill already builds with it.
		/// </summary>
		public void SetFilterInformation(TreeFilterInformation filterInformation, bool fill, bool persist)
		{
			this._filterInformation = filterInformation;
			// Persists only the filter's ObjectID, or null when the filter is cleared, and only
			// when both a project and a non-empty current user exist.
			if (persist)
			{
				Project project = AppHost.Host.Current.CurrentProject;
				if (project != null)
				{
					User user = project.Settings.CurrentUser;
					if (!DBObjectBase.IsNullOrEmpty(user))
					{
						user.ProjectSettings.TreeFilterInformationObjectID = (filterInformation == null) ? null : filterInformation.ObjectID;
					}
				}
			}
			if (fill)
			{
				this.Fill();
			}
		}
		
		/// <summary>
		/// Reads the saved path from the user's dynamic settings, falling back to the global
		/// PersistanceHelper storage when the project has none.
		/// </summary>
		public void RestoreCurrentSelectedPage()
		{
			if (!this._ignoreSelectionChanges)
			{
				IPersistentPairStorage dynamicSettingsUser = AppHost.Host.Current.CurrentProject.Settings.DynamicSettingsUser;
				if (dynamicSettingsUser == null)
				{
					dynamicSettingsUser = PersistanceHelper.Storage;
				}
				IPersistentPairStorage storage = dynamicSettingsUser;
				object obj2 = PersistanceHelper.DeserializeValue(storage, this.Name + ".MainTreeControl.SelectedNodePath");
				// A stored value that is not a string array arrives here as null through the "as"
				// cast.
				this.SelectNodePath(obj2 as string[]);
				TreeListNodes selectedNodes = this.SelectedNodes;
				TreeListNode node = (selectedNodes.Count > 0) ? selectedNodes[0] : null;
				// The first selected node is expanded and scrolled into view so the restored
				// selection is visible.
				if (node != null)
				{
					node.Expanded = true;
					node.EnsureVisible(this);
				}
			}
		}
		
		/// <summary>
		/// Saves nothing during a rebuild, with an empty selection, or when CurrentSelectedNodePath
		/// is null.
		/// </summary>
		public void StoreCurrentPageSelection()
		{
			if ((!this._ignoreSelectionChanges && (SelectedNodes.Count > 0)) && (this.CurrentSelectedNodePath != null))
			{
			    IPersistentPairStorage storage = AppHost.Host.Current.CurrentProject.Settings.DynamicSettingsUser ??
			        PersistanceHelper.Storage;
			    // Uses the same key as RestoreCurrentSelectedPage, then flushes the storage
			    // synchronously so the path is written at once.
			    PersistanceHelper.SerializeValue(storage, this.Name + ".MainTreeControl.SelectedNodePath", this.CurrentSelectedNodePath);
				((PersistentDynamicSettings) storage).FlushSynchron();

		    }
		}

		/// <summary>
		/// Lets the node's holder rebuild its own child nodes after the base handling has run.
		/// </summary>
		protected override void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args)
		{
			base.OnRefreshDynamicChildren(args);
			TreeItemHolderBase tag = (TreeItemHolderBase)args.Node.Tag;
			tag.RefreshDynamicChildren();
		}

		/// <summary>
		/// A null object clears the selection and returns an empty list; otherwise the search tries
		/// the locator map, then the IHierarchy lookup, and only then a full traversal.
		/// </summary>
		public TreeListNodes SelectOneObjectIntelligent(DBObjectBase obj, TreeListNodes nodesToStartSearchingAt)
		{
			if (obj == null)
			{
				this.SelectedNodes = null;
				return new TreeListNodes(this);
			}
			TreeListNode node = this.TreeMapLocator.Locate(obj);
			if (node != null)
			{
				TreeListNodes list = new TreeListNodes(this);
				list.Add(node);
				SelectNodesIntelligent(list);
				return list;
			}
			node = this.LocateObjectInHierarchy(obj as IHierarchy);
			if (node != null)
			{
				TreeListNodes list = new TreeListNodes(this);
				list.Add(node);
				SelectNodesIntelligent(list);
				return list;
			}
			using (WaitCursor cursor = new WaitCursor(this))
			{
				TreeListNodes nodesToTraverse = new TreeListNodes(this);
				// With no start nodes given, every root is searched; otherwise only the first
				// given node's subtree is searched.
				if ((nodesToStartSearchingAt == null) && (base.Nodes.Count > 0))
				{
					foreach (TreeListNode child in base.Nodes)
					{
						nodesToTraverse.Add(child);
					}
				}
				else if ((nodesToStartSearchingAt != null) && (nodesToStartSearchingAt.Count > 0))
				{
					nodesToTraverse.Add(nodesToStartSearchingAt[0]);
				}
				bool found = false;
				ExtendedTreeTraverser traverser = null;
			    foreach (TreeListNode node2 in nodesToTraverse)
			    {
			        TreeListNode node3 = node2;
			        // The local callback is built once and reused for each root; it writes found
			        // and node, which the loop reads after each Traverse.
			        if (traverser == null)
			        {

			            void targetFunc(ExtendedTreeTraverseInfo traverseInfo)
			            {
			                TreeItemHolderBase tag = (TreeItemHolderBase) traverseInfo.Node.Tag;
			                if (tag.Item != null)
			                {
			                    // A match needs the same runtime type and the same ID, so two
			                    // objects of different types that share an ID are not confused.
			                    if ((tag.Item.GetType() == obj.GetType()) && (tag.Item.ID == obj.ID))
			                    {
			                        this.SelectOneNodeIntelligent(traverseInfo.Node);

			                        found = true;
			                        node = traverseInfo.Node;
			                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
			                    }
			                }
			                else
			                {
			                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
			                }
			            }

			            traverser =
			                targetFunc;
			        }
			        Traverse(node3, traverser);
			        if (found)
			        {
			            break;
			        }
			    }
			    // A failed search is only logged; no exception is raised.
			    if (!found)
				{
					LogCentral.Current.LogInfo(string.Format("Selecting object '{0}' ('{1}') failed, because object was not found in tree.", obj.ID, obj.TableName));
				}
			}
			return new TreeListNodes(this) { node };
		}
		
		/// <summary>
		/// Returns null for a null object or when no match is found; without a start node only the
		/// subtree of the first root node is searched.
		/// </summary>
		public TreeListNode LocateNodeIntelligent(DBObjectBase obj, TreeListNode nodeToStartSearchingAt)
		{
			if (obj == null)
			{
				return null;
			}
			if ((nodeToStartSearchingAt == null) && (base.Nodes.Count > 0))
			{
				nodeToStartSearchingAt = base.Nodes[0];
			}
			TreeListNode result = null;
			this.Traverse(nodeToStartSearchingAt, delegate(ExtendedTreeTraverseInfo traverseInfo)
			                              	{
			                              		TreeItemHolderBase nodeTag = (TreeItemHolderBase) traverseInfo.Node.Tag;
			                              		// Writes a trace line for each visited node,
			                              		// indented by its level, with its ID and type or
			                              		// "(null)".
			                              		Trace.WriteLine(string.Format("{0} {1}, {2}", new StringBuilder().Append(' ', traverseInfo.Node.Level), (nodeTag.Item == null) ? "(null)" : nodeTag.Item.ID.ToString(CultureInfo.InvariantCulture), (nodeTag.Item == null) ? "(null)" : nodeTag.Item.GetType().ToString()));
			                              		if (((nodeTag.Item != null) && (nodeTag.Item.GetType() == obj.GetType())) && (nodeTag.Item.ID == obj.ID))
			                              		{
			                              			result = traverseInfo.Node;
			                              			traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
			                              		}
			                              		else
			                              		{
			                              			traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
			                              		}
			                              	});
			return result;
		}

		
		/// <summary>
		/// Only TreeListNode drag data is accepted; the screen point is converted to client
		/// coordinates before hit testing.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				Point pt = this.PointToClient(new Point(e.X, e.Y));
				TreeListHitInfo hitInfo = base.CalcHitInfo(pt);
				Trace.WriteLine(string.Format("[D&D] - OnDragEnter - Hit type = '{0}' ({1})", hitInfo.HitInfoType, DateTime.Now.Ticks));
				TreeListNode node = hitInfo.Node;
				if (node == null)
				{
					e.Effect = DragDropEffects.None;
					return;
				}
				TreeItemHolderBase nodeTag = (TreeItemHolderBase) node.Tag;
				TreeListNodes selectedNodes = this.SelectedNodes;
				// Each selected node is checked on its own; the loop stops at the first refusal,
				// so one invalid source blocks the whole drag.
				foreach (TreeListNode node2 in selectedNodes)
				{
					// If IsChildNodeOf holds for the hovered node and any selected node, the drop
					// is refused.
					if (IsChildNodeOf(node, node2))
					{
						e.Effect = DragDropEffects.None;
						break;
					}
					TreeItemHolderBase tihSourceNode = (TreeItemHolderBase) node2.Tag;
					ExtendedTreeDropOperationType treeDropOperationType = this.getDropOperationType();
					e.Effect = nodeTag.CanDropOntoMe(new TreeItemHolderBaseCollection { tihSourceNode }, treeDropOperationType );
					if (e.Effect == DragDropEffects.None)
					{
						break;
					}
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// Repeats the OnDragEnter checks on every mouse move, so the effect follows the node under
		/// the cursor and the current insert direction.
		/// </summary>
		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			ExtendedTreeDropOperationType treeDropOperationType = this.getDropOperationType();
			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				Point pt = this.PointToClient(new Point(e.X, e.Y));
				TreeListNode node = base.CalcHitInfo(pt).Node;
				if (node == null)
				{
					Trace.WriteLine(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', node = NULL ({1})", treeDropOperationType, DateTime.Now.Ticks));
					e.Effect = DragDropEffects.None;
				}
				else
				{
					Trace.WriteLine(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', node = '{1}' ({2})", treeDropOperationType, node.GetDisplayText(0), DateTime.Now.Ticks));
					TreeListNodes selectedNodes = this.SelectedNodes;
					foreach (TreeListNode node2 in selectedNodes)
					{
						if (IsChildNodeOf(node, node2))
						{
							e.Effect = DragDropEffects.None;
						}
						else
						{
							TreeItemHolderBase nodeTag = (TreeItemHolderBase) node.Tag;
							TreeItemHolderBase tihSourceNode = (TreeItemHolderBase) node2.Tag;
							e.Effect = nodeTag.CanDropOntoMe(new TreeItemHolderBaseCollection { tihSourceNode }, treeDropOperationType);
							if (e.Effect == DragDropEffects.None)
							{
								break;
							}
						}
					}
				}
			}
			else
			{
				Trace.WriteLine(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', NO TREELISTNODE data ({1})", treeDropOperationType, DateTime.Now.Ticks));
				e.Effect = DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// Only the selected holders that pass the same checks as in OnDragOver are passed to
		/// HandleDropOntoMe; the others are silently left out.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				Point pt = this.PointToClient(new Point(e.X, e.Y));
				TreeListNode node = base.CalcHitInfo(pt).Node;
				TreeItemHolderBase holder = (TreeItemHolderBase) node.Tag;
				TreeListNodes selectedNodes = this.SelectedNodes;
				TreeItemHolderBaseCollection sourceCollection = new TreeItemHolderBaseCollection();
				ExtendedTreeDropOperationType dropOperationType = this.getDropOperationType();
				foreach (TreeListNode node2 in selectedNodes)
				{
					TreeItemHolderBase source = (TreeItemHolderBase) node2.Tag;
					if ((!IsChildNodeOf(node, node2) && (holder.CanDropOntoMe(new TreeItemHolderBaseCollection { source }, dropOperationType ) != DragDropEffects.None)))
					{
						sourceCollection.Add(source);
					}
				}
				using (WaitCursor cursor = new WaitCursor())
				{
					// Sorting and repainting are suspended while the holder moves nodes, and
					// resumed in finally even if the drop handler throws.
					this.BeginSort();
					BeginUpdate();
					try
					{
						holder.HandleDropOntoMe(sourceCollection, dropOperationType);
					}
					finally
					{
						EndUpdate();
						EndSort();
					}
				}
			}
			// The effect is reset to None in every case, so the drag source is not told to remove
			// anything itself.
			e.Effect = DragDropEffects.None;
		}
		
		/// <summary>
		/// Into maps to MoveIntoAsChild, Before to ReorderAsSiblingBefore and After to
		/// ReorderAsSiblingAfter; any other direction throws ArgumentOutOfRangeException.
		/// </summary>
		private ExtendedTreeDropOperationType getDropOperationType()
		{
			DragInsertDirection cmdNodeInserting = this.getDragInsertDirection();
			ExtendedTreeDropOperationType treeDropOperationType;
		    switch (cmdNodeInserting)
			{
				case DragInsertDirection.Into:
					treeDropOperationType = ExtendedTreeDropOperationType.MoveIntoAsChild;
					break;

				case DragInsertDirection.Before:
					treeDropOperationType = ExtendedTreeDropOperationType.ReorderAsSiblingBefore;
					break;

				case DragInsertDirection.After:
					treeDropOperationType = ExtendedTreeDropOperationType.ReorderAsSiblingAfter;
					break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
			return treeDropOperationType;
		}

		/// <summary>
		/// Reads two non-public DevExpress fields through reflection: the handler's state data,
		/// then the insert direction held in its drag info.
		/// </summary>
		private DragInsertDirection getDragInsertDirection()
		{
			// If the library renames either field, GetField returns null and the following
			// GetValue call throws.
			FieldInfo fieldInfo = typeof(TreeListHandler).GetField("fStateData", BindingFlags.NonPublic | BindingFlags.Instance);
			StateData data1 = (StateData) fieldInfo.GetValue(base.Handler);
			fieldInfo = typeof(DragScrollInfo).GetField("dragInsertDirection", BindingFlags.NonPublic | BindingFlags.Instance);
			DragInsertDirection cmdNodeInserting = (DragInsertDirection) fieldInfo.GetValue(data1.DragInfo);
			return cmdNodeInserting;
		}

		private void treeView_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
		{
		}

		/// <summary>
		/// Nodes whose Tag is null sort before nodes with a holder; two null tags compare as equal.
		/// </summary>
		private void CoreMainTreeControlNew_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
		    TreeItemHolderBase x =
		        (TreeItemHolderBase) e.Node1.Tag;
			TreeItemHolderBase y = (TreeItemHolderBase) e.Node2.Tag;
			if ((x ==  null) && (y == null))
			{
				e.Result = 0;
			}
			else if (x == null)
			{
				e.Result = -1;
			}
			else if (y == null)
			{
				e.Result = 1;
			}
			else
			{
			    // Siblings are ordered by their parent's holder, so each parent decides how its
			    // children sort; root nodes have no parent and use the first node's own holder.
			    TreeListNode parentNode = e.Node1.ParentNode;
				if (parentNode == null)
				{
					e.Result = x.PerformSortComparison(x, y);
				}
				else
				{
					TreeItemHolderBase base3 = (TreeItemHolderBase) parentNode.Tag;
					e.Result = base3.PerformSortComparison(x, y);
				}
			}
		}

		/// <summary>
		/// Left collapses an expanded node, or else moves focus and a single selection to its
		/// parent; Right expands a collapsed node, or else moves to its first child.
		/// </summary>
		private void CoreMainTreeControlNew_KeyDown(object sender, KeyEventArgs e)
		{
			TreeListNode focusedNode = base.FocusedNode;
			if (focusedNode != null)
			{
				if (e.KeyData == Keys.Left)
				{
					if (focusedNode.Expanded)
					{
						focusedNode.Expanded = false;
						// Handled is set only when expanding or collapsing; moves between nodes
						// leave the key to the base control as well.
						e.Handled = true;
					}
					else
					{
						TreeListNode node = focusedNode.ParentNode;
						if (node != null)
						{
							base.FocusedNode = node;
							base.Selection.Clear();
							base.FocusedNode.Selected = true;
						}
					}
				}
				else if (e.KeyData == Keys.Right)
				{
					if (focusedNode.Expanded)
					{
						if (focusedNode.HasChildren)
						{
							base.FocusedNode = focusedNode.Nodes[0];
							base.Selection.Clear();
							base.FocusedNode.Selected = true;
						}
					}
					else
					{
						focusedNode.Expanded = true;
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// Disposes the designer container before the base control releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the control's own events to its handlers inside BeginInit/EndInit and a suspended
		/// layout.
		/// </summary>
		private void InitializeComponent()
		{
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.BeforeExpand += new BeforeExpandEventHandler(this.CoreMainTreeControlNew_BeforeExpand);
            this.BeforeCollapse += new BeforeCollapseEventHandler(this.CoreMainTreeControlNew_BeforeCollapse);
            this.CompareNodeValues += new CompareNodeValuesEventHandler(this.CoreMainTreeControlNew_CompareNodeValues);
            this.CalcNodeDragImageIndex += new CalcNodeDragImageIndexEventHandler(this.treeView_CalcNodeDragImageIndex);
            this.KeyDown += new KeyEventHandler(this.CoreMainTreeControlNew_KeyDown);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
