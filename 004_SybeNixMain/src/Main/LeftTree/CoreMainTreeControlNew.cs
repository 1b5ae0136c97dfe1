/*
 * Shows the current project's items in a DevExpress tree, where each node's Tag holds a
 * TreeItemHolderBase that supplies the item, its node type, sorting, child refresh and drop
 * handling. Fill rebuilds the nodes through TreeRootPopulator and then restores a selected node
 * path stored per control name in the user's dynamic settings. StoreCurrentPageSelection writes
 * that path back. The shared _ignoreSelectionChanges flag switches both store and restore off
 * while nodes are cleared and re-added. To find an object, the code first asks TreeMapLocatorNew,
 * then walks the parent hierarchy IDs from a root, and at last traverses subtrees. Drag and drop
 * asks the target holder whether it accepts each dragged holder and then hands the accepted ones
 * to that holder in one call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Filtering;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.Main.LeftTree
{
   using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

   /// <summary>
   /// Members below cast each node's Tag to TreeItemHolderBase, so nodes put into this tree carry
   /// such a holder.
   /// </summary>
   public class CoreMainTreeControlNew : ExtendedTreeListControl
   {
      /// <summary>
      /// Created on the first fill outside design mode, bound to the form that hosts the control,
      /// and passed to every TreeItemHolderContext after that.
      /// </summary>
      private BarManager _barManager;
      /// <summary>
      /// Null means no filter was chosen; FilterInformationIntelligent then uses the project's
      /// NoFilter.
      /// </summary>
      private TreeFilterInformation _filterInformation;
      /// <summary>
      /// While true, StoreCurrentPageSelection and RestoreCurrentSelectedPage return at once; Fill
      /// sets it only around clearing and repopulating the nodes.
      /// </summary>
      private bool _ignoreSelectionChanges;
      /// <summary>
      /// Built on first use of TreeMapLocator and cleared at the start of every populateRoot.
      /// </summary>
      private TreeMapLocatorNew _treeMapLocator;
      private IContainer components;

      public CoreMainTreeControlNew()
      {
         InitializeComponent();
      }

      protected override void OnLoaded()
      {
         base.OnLoaded();
         EmptyText = string.Empty;
      }

      /// <summary>
      /// Lazily created with this tree as owner; populateRoot clears it and
      /// SelectOneObjectIntelligent asks it first when locating an object.
      /// </summary>
      internal TreeMapLocatorNew TreeMapLocator
      {
         [DebuggerStepThrough]
         get { return _treeMapLocator ?? (_treeMapLocator = new TreeMapLocatorNew(this)); }
      }

      /// <summary>
      /// Yields Project or None when nothing is selected, the shared node type when all selected
      /// holders agree, and MultipleDifferent otherwise.
      /// </summary>
      public TreeSelectionType CurrentSelectedType
      {
         get { return getSelectionType(SelectedNodes); }
      }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [DefaultValue(true)]
      public DBObjectBaseCollection CurrentSelectedObjects
      {
         get
         {
            if (MainHost.IsDesignMode)
               return null;

            var result = new DBObjectBaseCollection();
            result.AddRange(SelectedNodes.Cast<TreeListNode>().Select(node => ((TreeItemHolderBase) node.Tag).Item));
            return result;
         }
      }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool IgnoreSelectionChanges
      {
         get { return _ignoreSelectionChanges; }
         set { _ignoreSelectionChanges = value; }
      }

      /// <summary>
      /// Always returns a new collection, which is empty when no node is selected.
      /// </summary>
      public TreeItemHolderBaseCollection CurrentSelectedItemHolders
      {
         get
         {
            if (SelectedNodes.Count <= 0)
               return new TreeItemHolderBaseCollection();

            var result = new TreeItemHolderBaseCollection();
            result.AddRange(SelectedNodes.Cast<TreeListNode>()
                                         .Select(selectedNode => (TreeItemHolderBase) selectedNode.Tag));
            return result;
         }
      }

      public TreeFilterInformation FilterInformation
      {
         get { return _filterInformation; }
      }

      /// <summary>
      /// Falls back to the current project's NoFilter when SetFilterInformation stored null, so
      /// callers get the unfiltered case through the same filter type.
      /// </summary>
      public TreeFilterInformation FilterInformationIntelligent
      {
         get { return _filterInformation ?? MainHost.Current.CurrentProject.FilterManager.NoFilter; }
      }

      public BarManager BarManager
      {
         get { return _barManager; }
      }

      /// <summary>
      /// Rebuilds all nodes and restores the stored selection inside one BeginUpdate/EndUpdate
      /// pair, then announces the resulting focus.
      /// </summary>
      public void Fill()
      {
         BeginUpdate();
         try
         {
            // Suppresses storing of the selection path while Nodes.Clear and the repopulation
            // change the selection, so the persisted path survives the rebuild.
            _ignoreSelectionChanges = true;
            try
            {
               Nodes.Clear();
               populateRoot();
            }
            finally
            {
               // Reset in finally so that a failing populate does not leave store and restore
               // switched off for good.
               _ignoreSelectionChanges = false;
            }

            // Must run after the flag is cleared, or RestoreCurrentSelectedPage would return
            // without selecting anything.
            RestoreCurrentSelectedPage();
            ClearNavigationList();
         }
         finally
         {
            EndUpdate();
         }

         // Raised after EndUpdate with the first selected node, or null, as both the old and the
         // new node, so handlers react to the rebuilt selection even when focus did not change.
         var selectedNodes = SelectedNodes;
         TreeListNode firstNode = selectedNodes.Count <= 0 ? null : selectedNodes[0];
         var eventArgs = new FocusedNodeChangedEventArgs(firstNode, firstNode);
         NotifyFocusedNodeChanged(eventArgs);
      }

      private void populateRoot()
      {
         // Cleared before the rebuild so the locator does not hand out nodes that Nodes.Clear has
         // removed.
         TreeMapLocator.Clear();

         // Only the first fill outside design mode creates the BarManager; later fills reuse it.
         // FindForm returns null while the control is not on a form.
         if (!DesignMode && _barManager == null)
         {
            _barManager = new BarManager
                          {
                             Form = FindForm()
                          };
         }

         var context = new TreeItemHolderContext(_barManager);
         new TreeRootPopulator(this).PopulateRoot(context);
      }

      private void CoreMainTreeControlNew_BeforeExpand(object sender, BeforeExpandEventArgs e)
      {
         protectDoubleClickOnNode(e);
      }

      private void CoreMainTreeControlNew_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
      {
         protectDoubleClickOnNode(e);
      }

      /// <summary>
      /// When a double click was flagged, cancels just this one expand and resets the flag, so only
      /// the first expand after the double click is suppressed.
      /// </summary>
      private void protectDoubleClickOnNode(BeforeExpandEventArgs e)
      {
         if (WasDoubleClick)
         {
            e.CanExpand = false;
            WasDoubleClick = false;
         }
      }

      /// <summary>
      /// Same as the expand variant: cancels one collapse after a flagged double click and resets
      /// the flag.
      /// </summary>
      private void protectDoubleClickOnNode(BeforeCollapseEventArgs e)
      {
         if (WasDoubleClick)
         {
            e.CanCollapse = false;
            WasDoubleClick = false;
         }
      }

      /// <summary>
      /// With no nodes, the result depends on whether the project is loaded. Otherwise every node
      /// is compared with the first: for types A, A, B the loop returns MultipleDifferent at i = 2,
      /// and for A, A, A it returns A.
      /// </summary>
      private static TreeSelectionType getSelectionType(MyTreeListNodeList nodes)
      {
         if (nodes == null || nodes.Count <= 0)
         {
            bool isLoaded = MainHost.Current.CurrentProject.IsLoaded;
            return isLoaded ? TreeSelectionType.Project : TreeSelectionType.None;
         }

         var type = ((TreeItemHolderBase) nodes[0].Tag).NodeType;
         for (int i = 1; i < nodes.Count; i++)
         {
            if (((TreeItemHolderBase) nodes[i].Tag).NodeType != type)
               return TreeSelectionType.MultipleDifferent;
         }

         return type;
      }

      /// <summary>
      /// Stores the filter, by default records its ObjectID, or null, in the current user's project
      /// settings, and by default rebuilds the tree; pass fill false to defer the rebuild.
      /// </summary>
      public void SetFilterInformation(TreeFilterInformation filterInformation, bool fill = true, bool persist = true)
      {
         _filterInformation = filterInformation;

         // The ID is persisted only when a project exists and its current user is not null or
         // empty; otherwise only the in-memory filter changes.
         if (persist)
         {
            Project project = MainHost.Current.CurrentProject;
            if (project != null)
            {
               User currentUser = project.Settings.CurrentUser;
               if (!DBObjectBase.IsNullOrEmpty(currentUser) && currentUser != null)
                  currentUser.ProjectSettings.TreeFilterInformationObjectID = filterInformation != null
                      ? filterInformation.ObjectID
                      : null;
            }
         }

         if (fill)
            Fill();
      }

      /// <summary>
      /// Reads the path from the user's dynamic settings, or from the global storage when those are
      /// null, under a key that includes the control's Name, so trees with different names keep
      /// separate paths.
      /// </summary>
      public void RestoreCurrentSelectedPage()
      {
         if (_ignoreSelectionChanges)
            return;

         // The as cast turns any stored value that is not a string array into null before it is
         // passed to SelectNodePath.
         var selectedNodePath =
            PersistanceHelper.DeserializeValue(MainHost.Current.CurrentProject.Settings.DynamicSettingsUser
                                               ?? PersistanceHelper.Storage, Name + ".MainTreeControl.SelectedNodePath")
               as string[];
         SelectNodePath(selectedNodePath);

         var selectedNodes = SelectedNodes;
         TreeListNode node = selectedNodes.Count > 0 ? selectedNodes[0] : null;
         // Only the first selected node is expanded and scrolled into view.
         if (node != null)
         {
            node.Expanded = true;
            node.EnsureVisible(this);
         }
      }

      /// <summary>
      /// Writes the current node path under the same key that RestoreCurrentSelectedPage reads;
      /// nothing is written when no node is selected or the path is null.
      /// </summary>
      public void StoreCurrentPageSelection()
      {
         if (_ignoreSelectionChanges)
            return;

         if (SelectedNodes.Count > 0)
         {
            var selectedNodePath = CurrentSelectedNodePath;
            if (selectedNodePath != null)
            {
               var settings = MainHost.Current.CurrentProject.Settings.DynamicSettingsUser;
               var storage = settings ?? PersistanceHelper.Storage;
               // The storage is then cast to PersistentDynamicSettings for FlushSynchron, so
               // whichever storage was chosen has to be of that type.
               PersistanceHelper.SerializeValue(storage, Name + ".MainTreeControl.SelectedNodePath", selectedNodePath);
               ((PersistentDynamicSettings) storage).FlushSynchron();
            }
         }
      }

      /// <summary>
      /// After the base handling, the node's holder rebuilds its own dynamic children.
      /// </summary>
      protected override void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args)
      {
         base.OnRefreshDynamicChildren(args);

         ((TreeItemHolderBase) args.Node.Tag).RefreshDynamicChildren();
      }

      /// <summary>
      /// Returns the first root node whose holder is exactly TestPlanRootTreeItemHolder, or null.
      /// </summary>
      public override TreeListNode GetTestPlansRootNode()
      {
         return findRootNodeWithTagType(typeof (TestPlanRootTreeItemHolder));
      }

      public override TreeListNode GetTestUnitsRootNode()
      {
         return findRootNodeWithTagType(typeof (TestUnitRootTreeItemHolder));
      }

      /// <summary>
      /// Compares exact runtime types, so a subclass of the requested holder type does not match.
      /// </summary>
      private TreeListNode findRootNodeWithTagType(Type type)
      {
         return Nodes.FirstOrDefault(node => node.Tag != null && node.Tag.GetType() == type);
      }

      /// <summary>
      /// Walks down from the test plan or test unit root, one parent hierarchy ID per level. It
      /// returns ExactMatchingNode when the object itself is found, FurtherStartSearchingNode for
      /// the deepest parent reached when the path breaks off after at least one level, and an empty
      /// result otherwise.
      /// </summary>
      internal LocateResult LocateObjectInHierarchy(IHierarchy objectToLocate)
      {
         // Fewer than two root nodes gives an empty result without searching.
         if (objectToLocate == null || Nodes.Count < 2)
            return new LocateResult();

         TreeListNode startSearchingNode = objectToLocate.RootType == HierarchyRootType.TestPlan
                                              ? GetTestPlansRootNode()
                                              : GetTestUnitsRootNode();
         var parentHierarchyIDs = objectToLocate.ParentHierarchyIDs;
         // An empty stored ID string is recomputed from the object before it is split.
         if (string.IsNullOrEmpty(parentHierarchyIDs))
            parentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(objectToLocate);

         var hierarchyIds = HierarchyHelper.SplitHierarchyIDs(parentHierarchyIDs);
         // Records whether the walk has gone down at least one level; this separates a partly
         // matched path, whose deepest node is still worth searching from, from one that matched
         // nothing.
         bool checkChildBecauseAlreadyOnParent = false;
         foreach (var hierarchyID in hierarchyIds)
         {
            // Each entry splits into an ID (Item1) and a hierarchy type name (Item2); a child
            // matches only when both equal its holder's values.
            var parentInformation = HierarchyHelper.SplitHierarchyID(hierarchyID);
            var parentId = parentInformation.Item1;
            var parentHierarchyItemTypeName = parentInformation.Item2;

            bool foundChildHierarchy = false;
            // Children are refreshed before scanning, because the match below only sees nodes
            // already present in Nodes.
            CheckRefreshDynamicChildren(startSearchingNode);
            foreach (TreeListNode node in startSearchingNode.Nodes)
            {
               var holder = (TreeItemHolderBase) node.Tag;
               if (holder.ID == parentId &&
                   holder.Item is IHierarchy &&
                   ((IHierarchy) holder.Item).HierarchyItemTypeName == parentHierarchyItemTypeName)
               {
                  startSearchingNode = node;
                  // The matched node is refreshed as well, so the next level, or the final scan,
                  // sees its children.
                  CheckRefreshDynamicChildren(startSearchingNode);

                  checkChildBecauseAlreadyOnParent = true;
                  foundChildHierarchy = true;
                  break;
               }
            }

            // Example: with two parent entries where the first matches under the root and the
            // second does not, the result is FurtherStartSearchingNode set to the first parent's
            // node.
            if (!foundChildHierarchy)
            {
               if (!checkChildBecauseAlreadyOnParent)
                  return new LocateResult();

               return new LocateResult
                      {
                         FurtherStartSearchingNode = startSearchingNode
                      };
            }
         }

         // The final scan matches on the object's runtime type and on HierarchyItemID, not on the
         // object's ID.
         foreach (TreeListNode node in startSearchingNode.Nodes)
         {
            var holder = (TreeItemHolderBase) node.Tag;
            if (holder != null && holder.Item != null &&
                holder.Item.GetType() == objectToLocate.GetType() &&
                holder.Item.ID == objectToLocate.HierarchyItemID)
            {
               return new LocateResult
                      {
                         ExactMatchingNode = node
                      };
            }
         }

         if (checkChildBecauseAlreadyOnParent)
            return new LocateResult {FurtherStartSearchingNode = startSearchingNode};

         return new LocateResult();
      }

      /// <summary>
      /// Tries the object, then its hierarchy parent, climbing until a selection is made. An object
      /// that is not an IHierarchy ends the climb after one try, and an empty list is returned when
      /// nothing on the chain is found.
      /// </summary>
      public MyTreeListNodeList SelectOneObjectOrParentIntelligent(DBObjectBase obj, MyTreeListNodeList nodesToStartSearchingAt)
      {
         while (obj != null)
         {
            var selectedNodes = SelectOneObjectIntelligent(obj, nodesToStartSearchingAt);
            if (selectedNodes.Count > 0)
               return selectedNodes;

            obj = (obj as IHierarchy)?.ParentHierarchyItem as DBObjectBase;
         }

         return new MyTreeListNodeList(this);
      }

      /// <summary>
      /// Tries three stages in order: the map locator, the hierarchy walk, and a full traversal.
      /// The first stage that finds a node selects it. A null object clears the selection instead.
      /// </summary>
      public MyTreeListNodeList SelectOneObjectIntelligent(DBObjectBase obj, MyTreeListNodeList nodesToStartSearchingAt = null)
      {
         if (obj == null)
         {
            SelectedNodes = null; // do not use ClearSelection here as we probaly want to unselect all selected nodes if there is nothing to select
            return new MyTreeListNodeList(this);
         }

         var node = TreeMapLocator.Locate(obj);
         if (node == null)
         {
            // A non-IHierarchy object becomes null here, which gives an empty result and leads
            // straight to the traversal.
            var hierResult = LocateObjectInHierarchy(obj as IHierarchy);
            var hierNode = hierResult.ExactMatchingNode;
            if (hierNode == null)
            {
               using (new WaitCursor(this))
               {
                  // Searches from the partial hierarchy match if there is one. Otherwise it uses
                  // every root node when no start list was given, or only the first node of the
                  // given list. A given but empty list leaves nothing to search.
                  MyTreeListNodeList nodesToSearchIn = new MyTreeListNodeList(this);
                  if (hierResult.FurtherStartSearchingNode != null)
                  {
                     nodesToSearchIn.Add(hierResult.FurtherStartSearchingNode);
                  }
                  else
                  {
                     if (nodesToStartSearchingAt == null && Nodes.Count > 0)
                     {
                        foreach (var item in Nodes)
                           nodesToSearchIn.Add(item);
                     }
                     else if (nodesToStartSearchingAt != null && nodesToStartSearchingAt.Count > 0)
                     {
                        nodesToSearchIn.Add(nodesToStartSearchingAt[0]);
                     }
                  }
                  bool found = false;
                  foreach (var startNode in nodesToSearchIn)
                  {
                     Traverse(startNode, traverseInfo =>
                     {
                        var holder = (TreeItemHolderBase) traverseInfo.Node.Tag;
                        // Holders without an Item are passed over and the walk continues below
                        // them.
                        if (holder.Item != null)
                        {
                           if (holder.Item.GetType() == obj.GetType() && holder.Item.ID == obj.ID)
                           {
                              SelectOneNodeIntelligent(traverseInfo.Node);
                              found = true;
                              node = traverseInfo.Node;

                              // Abort stops the Traverse walk, and found then breaks the loop over
                              // the remaining start nodes.
                              traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                              return;
                           }
                        }
                        else
                        {
                           traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                        }
                     });
                     if (found)
                        break;
                  }

                  // A failed search only logs the object's ID and table name; the current
                  // selection is left as it was.
                  if (!found)
                     LogCentral.Current.Info("Selecting object '{0}' ('{1}') failed, because object was not found in tree.", obj.ID, obj.TableName);

                  return node != null ? new MyTreeListNodeList(this) {node} : new MyTreeListNodeList(this);
               }
            }
            else
            {
               // In this branch hierNode is not null, so the list holds exactly that node.
               MyTreeListNodeList holderNode = hierNode != null ? new MyTreeListNodeList(this) {hierNode} : new MyTreeListNodeList(this);
               SelectNodesIntelligent(holderNode);
               return holderNode;
            }
         }
         else
         {
            // Here node came from the map locator and is not null, so the list holds one node.
            var nodesResult = node != null ? new MyTreeListNodeList(this) {node} : new MyTreeListNodeList(this);
            SelectNodesIntelligent(nodesResult);
            return nodesResult;
         }
      }      

      /// <summary>
      /// Only finds a node and does not select it. Without a start node it searches only the first
      /// root, not all roots, and returns the first node whose item has the same runtime type and
      /// ID, or null.
      /// </summary>
      public TreeListNode LocateNodeIntelligent(DBObjectBase obj, TreeListNode nodeToStartSearchingAt)
      {
         if (obj == null)
            return null;

         if (nodeToStartSearchingAt == null && Nodes.Count > 0)
            nodeToStartSearchingAt = Nodes[0];

         TreeListNode result = null;
         Traverse(nodeToStartSearchingAt, traverseInfo =>
                                          {
                                             var holder = (TreeItemHolderBase) traverseInfo.Node.Tag;
                                             // Logs every visited node indented by its Level, so a
                                             // node at level 2 gets two leading spaces, followed
                                             // by its item ID in invariant culture and its type,
                                             // or "(null)".
                                             LogCentral.Current.Info("{0} {1}, {2}",
                                                                     new StringBuilder().Append(' ',
                                                                                                traverseInfo.Node.Level),
                                                                     holder.Item?.ID.ToString(CultureInfo.InvariantCulture) ?? "(null)",
                                                                      holder.Item?.GetType().ToString() ?? "(null)");
                                             if (holder.Item != null && holder.Item.GetType() == obj.GetType() && holder.Item.ID == obj.ID)
                                             {
                                                result = traverseInfo.Node;
                                                traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                                return;
                                              }

                                              traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                          });
         return result;
      }

      /// <summary>
      /// Accepts only TreeListNode data. The dragged nodes are the current selection. Dropping onto
      /// a node inside a dragged node's subtree is refused. Otherwise the target holder rates each
      /// dragged holder on its own: the first None stops the loop, and if all are accepted, the
      /// last holder's effect stays in place.
      /// </summary>
      protected override void OnDragEnter(DragEventArgs e)
      {
         // The DevExpress drag arguments are fetched before the base call and supply the insert
         // position used below.
         var dxArgs = this.GetDXDragEventArgs(e);

         base.OnDragEnter(e);

         if (e.Data.GetDataPresent(typeof (TreeListNode)))
         {
            Point p = PointToClient(new Point(e.X, e.Y));
            TreeListHitInfo hitInfo = CalcHitInfo(p);
            LogCentral.Current.Info("[D&D] - OnDragEnter - Hit type = '{0}' ({1})", hitInfo.HitInfoType, DateTime.Now.Ticks);

            TreeListNode node = hitInfo.Node;
            if (node == null)
            {
               e.Effect = DragDropEffects.None;
               return;
            }

            var holder = (TreeItemHolderBase) node.Tag;

            foreach (TreeListNode draggedNode in SelectedNodes)
            {
               if (IsChildNodeOf(node, draggedNode))
               {
                  e.Effect = DragDropEffects.None;
                  return;
               }

               var draggedHolder = (TreeItemHolderBase) draggedNode.Tag;
               var dropOperationType = getDropOperationType(dxArgs.DragInsertPosition);
               var effect = holder.CanDropOntoMe(new TreeItemHolderBaseCollection {draggedHolder}, dropOperationType);
               e.Effect = effect;
               if (effect == DragDropEffects.None)
                  return;
            }
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }

      protected override void OnDragOver(DragEventArgs e)
      {
         base.OnDragOver(e);
         var dxArgs = this.GetDXDragEventArgs(e);

         // Computed before the data check because both branches log it.
         var dropOperationType = getDropOperationType(dxArgs.DragInsertPosition);
         if (e.Data.GetDataPresent(typeof (TreeListNode)))
         {
            Point p = PointToClient(new Point(e.X, e.Y));
            TreeListHitInfo hitInfo = CalcHitInfo(p);
            TreeListNode node = hitInfo.Node;

            if (node == null)
            {
               LogCentral.Current.Info("[D&D] - OnDragOver - Drop operation type = '{0}', node = NULL ({1})", dropOperationType, DateTime.Now.Ticks);
               e.Effect = DragDropEffects.None;
            }
            else
            {
               LogCentral.Current.Info("[D&D] - OnDragOver - Drop operation type = '{0}', node = '{1}' ({2})", dropOperationType, node.GetDisplayText(0), DateTime.Now.Ticks);

               foreach (TreeListNode draggedNode in SelectedNodes)
               {
                  if (IsChildNodeOf(node, draggedNode))
                  {
                     e.Effect = DragDropEffects.None;
                  }
                  else
                  {
                     var holder = (TreeItemHolderBase) node.Tag;
                     var draggedHolder = (TreeItemHolderBase) draggedNode.Tag;
                     var effect = holder.CanDropOntoMe(new TreeItemHolderBaseCollection {draggedHolder}, dropOperationType);
                     e.Effect = effect;
                     if (effect == DragDropEffects.None)
                        return;
                  }
               }
            }
         }
         else
         {
            LogCentral.Current.Info("[D&D] - OnDragOver - Drop operation type = '{0}', NO TREELISTNODE data ({1})", dropOperationType, DateTime.Now.Ticks);
            e.Effect = DragDropEffects.None;
         }
      }

      /// <summary>
      /// Keeps only the dragged holders that are not ancestors of the target and that the target
      /// accepts one by one, then hands them to the target holder in a single call. That call is
      /// made even when none are kept.
      /// </summary>
      protected override void OnDragDrop(DragEventArgs e)
      {
         if (e.Data.GetDataPresent(typeof (TreeListNode)))
         {
            Point p = PointToClient(new Point(e.X, e.Y));
            TreeListNode node = CalcHitInfo(p).Node;
            var holder = (TreeItemHolderBase) node.Tag;
            var draggedNodes = SelectedNodes;
            var draggedHolders = new TreeItemHolderBaseCollection();
            var args = this.GetDXDragEventArgs(e);
            var dropOperationType = getDropOperationType(args.DragInsertPosition);
            foreach (TreeListNode draggedNode in draggedNodes)
            {
               var draggedHolder = (TreeItemHolderBase) draggedNode.Tag;
               if (!IsChildNodeOf(node, draggedNode))
               {
                  if (holder.CanDropOntoMe(new TreeItemHolderBaseCollection {draggedHolder}, dropOperationType) != DragDropEffects.None)
                     draggedHolders.Add(draggedHolder);
               }
            }

            using (new WaitCursor())
            {
               // Sorting and redrawing are held back while the holder changes the nodes and resume
               // together once it finishes.
               BeginSort();
               BeginUpdate();
               try
               {
                  holder.HandleDropOntoMe(draggedHolders, dropOperationType);
                  // Returning inside try still runs EndUpdate and EndSort, and skips setting the
                  // effect to None.
                  return;
               }
               finally
               {
                  EndUpdate();
                  EndSort();
               }
            }
         }

         e.Effect = DragDropEffects.None;
      }

      /// <summary>
      /// Maps None and AsChild to moving into the node as a child, and Before and After to
      /// reordering as a sibling; any other value throws ArgumentOutOfRangeException.
      /// </summary>
      private ExtendedTreeDropOperationType getDropOperationType(DragInsertPosition direction)
      {
         LogCentral.Current.Info("[DRAGINSERTPOSITION] {0}.", direction);
         ExtendedTreeDropOperationType dropOperationType;
         switch (direction)
         {
            case DragInsertPosition.None:
            case DragInsertPosition.AsChild:
               dropOperationType = ExtendedTreeDropOperationType.MoveIntoAsChild;
               break;
            case DragInsertPosition.Before:
               dropOperationType = ExtendedTreeDropOperationType.ReorderAsSiblingBefore;
               break;
            case DragInsertPosition.After:
               dropOperationType = ExtendedTreeDropOperationType.ReorderAsSiblingAfter;
               break;
            default:
               throw new ArgumentOutOfRangeException();
         }

         return dropOperationType;
      }

      private void treeView_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
      {}

      /// <summary>
      /// Holders that are null sort before real ones; for example, null versus a holder gives -1.
      /// Root nodes are ordered by the first holder's own comparison, and other nodes by their
      /// parent's holder, so each parent defines the order of its children.
      /// </summary>
      private void CoreMainTreeControlNew_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
      {
         var holder1 = (TreeItemHolderBase) e.Node1.Tag;
         var holder2 = (TreeItemHolderBase) e.Node2.Tag;

         if (holder1 == null && holder2 == null)
         {
            e.Result = 0;
            return;
         }

         if (holder1 == null)
         {
            e.Result = -1;
            return;
         }

         if (holder2 == null)
         {
            e.Result = 1;
            return;
         }

         var parent1 = e.Node1.ParentNode;
         if (parent1 == null)
         {
            e.Result = holder1.PerformSortComparison(holder1, holder2);
            return;
         }

         var parentHolder = (TreeItemHolderBase) parent1.Tag;
         e.Result = parentHolder.PerformSortComparison(holder1, holder2);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }

      /// <summary>
      /// Left collapses an expanded node, or else moves focus to the parent without marking the key
      /// handled. Right expands a collapsed node, or else moves to the first child if there is one.
      /// An expanded node without children ignores Right.
      /// </summary>
      private void CoreMainTreeControlNew_KeyDown(object sender, KeyEventArgs e)
      {
         var focusedNode = FocusedNode;
         if (focusedNode == null)
            return;

         if (e.KeyData == Keys.Left)
         {
            if (focusedNode.Expanded)
            {
               focusedNode.Expanded = false;
               e.Handled = true;
            }
            else
            {
               var parentNode = focusedNode.ParentNode;
               if (parentNode != null)
               {
                  FocusedNode = parentNode;
                  // Clearing first makes the newly focused node the only selected one, even after
                  // a multi-selection.
                  Selection.Clear();
                  FocusedNode.Selected = true;
               }
            }
         }
         else if (e.KeyData == Keys.Right)
         {
            if (focusedNode.Expanded)
            {
               if (focusedNode.HasChildren)
               {
                  FocusedNode = focusedNode.Nodes[0];
                  Selection.Clear();
                  FocusedNode.Selected = true;
               }
            }
            else
            {
               focusedNode.Expanded = true;
               e.Handled = true;
            }
         }
      }

      #region Designer

      /// <summary>
      /// Wires the expand, collapse, sort, drag image and key handlers between BeginInit and
      /// EndInit.
      /// </summary>
      private void InitializeComponent()
      {
         ((ISupportInitialize) this).BeginInit();
         SuspendLayout();
         // 
         // CoreMainTreeControlNew
         // 
         BeforeExpand += CoreMainTreeControlNew_BeforeExpand;
         BeforeCollapse += CoreMainTreeControlNew_BeforeCollapse;
         CompareNodeValues += CoreMainTreeControlNew_CompareNodeValues;
         CalcNodeDragImageIndex += treeView_CalcNodeDragImageIndex;
         KeyDown += CoreMainTreeControlNew_KeyDown;
         ((ISupportInitialize) this).EndInit();
         ResumeLayout(false);
      }

      #endregion
   }
}
