/*
 * Applies tree actions to a multi-selection of left-tree item holders, treating the list itself as
 * one selection. The MultiSelectCan properties report whether every holder allows cut, copy or
 * delete, and the MultiSelectDo methods then act only on the holders that allow it. Clipboard
 * actions pass the holders' items in one batch, while delete locks the whole selection before
 * running each holder's own delete. The render-scope members merge what each holder reports into
 * one result. RemoveAndDelete deletes the items and their tree nodes at once, then queues a
 * background job that renumbers each affected parent on the tree's thread.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using ZetaAsync;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Clipboard;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.RightArea;
using SybeNix.Main.Reviews;
using SybeNix.Main.Main.LeftTree;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook;
using System.Data;
using System.Data.Common;
using DevExpress.XtraTreeList;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Workbook;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.RightArea.Dashboard.Instances;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
   /// <summary>
   /// Keeps the holders in selection order, and GetConnectedNodes returns their tree nodes in the
   /// same order.
   /// </summary>
   public class TreeItemHolderBaseCollection : List<TreeItemHolderBase>, IRenderScopeContextProvider, IMultiSelectActions
   {
      public bool MultiSelectCanCut
      {
         get
         {
            // All() is true on an empty list, so an empty selection reports that cut, copy and
            // delete are all allowed.
            return (this.All( o => o.MultiSelectCanCut ));
         }
      }

      public bool MultiSelectCanCopy
      {
         get
         {
            return (this.All( o => o.MultiSelectCanCopy ));
         }
      }

      public bool MultiSelectCanDelete
      {
         get
         {
            return (this.All( o => o.MultiSelectCanDelete ));
         }
      }

      public void MultiSelectDoCut()
      {
         // Only the boolean argument differs from the copy call below.
         SybeNixClipboardBase.PutOnClipboard( this.Where( o => o.MultiSelectCanCut ).Select( o => o.Item ).ToArray(), false );
      }

      public void MultiSelectDoCopy()
      {
         SybeNixClipboardBase.PutOnClipboard( this.Where( o => o.MultiSelectCanCopy ).Select( o => o.Item ).ToArray(), true );
      }

      public void MultiSelectDoDelete()
      {
         // Lock
         using ( MainHost.Current.CurrentProject.LockManager.Lock( Array.ConvertAll<TreeItemHolderBase, ILockable>( ToArray(), x => x ) ) )
         {
            BackgroundWorkerLongProgressGuiParameters progressGuiParameters = new BackgroundWorkerLongProgressGuiParameters();
            progressGuiParameters.OwnerForm = MainHost.GetIntelligentActiveForm();
            progressGuiParameters.CancellationMode = ProgressCancellationMode.NotCancelable;
            progressGuiParameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
            progressGuiParameters.Worker =
               delegate
               {
                  // Holders that do not allow deletion are skipped here rather than failing the
                  // whole delete.
                  foreach ( var x in this.Where( o => o.MultiSelectCanDelete ) )
                  {
                     x.MultiSelectDoDelete();
                  }
               };
            using ( new BackgroundWorkerLongProgressGui( progressGuiParameters ) )
            {
            }
         }
      }
      #region IRenderScopeContextProvider Members

      object[] IRenderScopeContextProvider.SelectedObjectTypes
      {
         get
         {
            var list = new List<object>();
            // The explicit cast in foreach means every holder in the list must implement
            // IRenderScopeContextProvider.
            foreach ( IRenderScopeContextProvider provider in this )
            {
               list.AddRange( provider.SelectedObjectTypes );
            }
            return list.ToArray();
         }
      }

      DBObjectBaseCollection IRenderScopeContextProvider.SelectedObjects
      {
         get
         {
            DBObjectBaseCollection list = new DBObjectBaseCollection();
            foreach ( IRenderScopeContextProvider provider in this )
            {
               list.AddRange( provider.SelectedObjects );
            }
            return list;
         }
      }

      #endregion


      public virtual void UpdateUI()
      {
         foreach ( var n in this )
         {
            n.UpdateUI();
         }
      }

      /// <summary>
      /// Each holder's item is deleted, the holder is notified and its tree node is removed right
      /// away; only the parent renumbering runs later.
      /// </summary>
      public void RemoveAndDelete()
      {
         // A set, so each parent is renumbered once however many of its children go; removing
         // three siblings renumbers their shared parent once.
         HashSet<TreeItemHolderBase> conntectedNodes = new HashSet<TreeItemHolderBase>();
         foreach ( var n in this )
         {
            // Node and parent are read before the item is deleted and the node is taken out of the
            // tree.
            var connectedNode = n.ConnectedNode;
            var parent = n.Parent;
            n.Item.Delete();
            n.NotifyRemoved( connectedNode );
            connectedNode.RemoveNode( connectedNode.TreeList );
            // Parents with no tree node are not collected, so the queued job has nothing to
            // renumber for them.
            if ( parent?.ConnectedNode != null )
            {
               conntectedNodes.Add( parent );
            }
         }

         // The description uses the count of holders in this collection.
         MainHost.Current.ThreadPoolManager.QueueWorkItem( "Removing and deleting " + this.Count + " nodes.",
            a =>
            {
               foreach ( TreeItemHolderBase parent in conntectedNodes )
               {
                  if ( parent != null )
                  {
                     var parent1 = parent;
                     // Renumbering touches the tree control, so it is marshalled to the tree's
                     // thread with SyncInvoke; parent1 is the local that the lambda captures.
                     parent.ConnectedNode.TreeList.SyncInvoke(() => parent1.IntelligentUpdateChildNodeNumbering());
                  }
               }
            } );
      }

      public bool ContainsOnlyTypesOf(Type type)
      {
         // Only exact runtime types match, so subclasses of type do not count, and an empty list
         // returns false.
         return this.Count > 0 && this.All( item => item.GetType() == type );
      }

      public TreeListNode[] GetConnectedNodes(  )
      {
          return this.Select( item => item.ConnectedNode ).ToArray(  );
      }
   }
}
