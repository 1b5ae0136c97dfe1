/*
 * Groups tree item holders selected together and answers multi-select and render-scope queries by
 * combining its members. Cut, copy and delete are offered only when every member offers them; the
 * actions then put the chosen members' items on the clipboard, or delete them while all members
 * are locked. RemoveAndDelete deletes each item and detaches its node, then queues a background
 * job that renumbers the affected parents' children on the tree's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects;
using SybeNix.Runtime.Code.BusinessObjects.Users;
using SybeNix.Runtime.Code.MasterData;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Main.LeftTree.QuickSearch;
using SybeNix.Main.UI.Helper.ExtendedTree;
using System.Linq;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using System.Windows.Forms;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.Runtime.Code.BusinessObjects.Plugins;
using ZetaAsync;
using SybeNix.Main.Code.Clipboard;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew
{
	/// <summary> 
	/// Wrapper for a collection of <see cref="TreeItemHolderBase"/>s.
	/// </summary>
	public class TreeItemHolderBaseCollection : 
		List<TreeItemHolderBase>, 
		IRenderScopeContextProvider, IMultiSelectActions
	{
		# region Multi-select handling

		public bool MultiSelectCanCut
		{
			get
			{
				// All returns true for an empty collection, so an empty selection reports it can
				// cut; the other two checks behave the same.
				return this.All(o => o.MultiSelectCanCut);
			}
		}

		public bool MultiSelectCanCopy
		{
			get
			{
				return this.All(o => o.MultiSelectCanCopy);
			}
		}

		public bool MultiSelectCanDelete
		{
			get
			{
				return this.All(o => o.MultiSelectCanDelete);
			}
		}

		public void MultiSelectDoCut()
		{
			// The second argument is false here and true in MultiSelectDoCopy, which is the only
			// difference between the two actions.
			SybeNixClipboardBase.PutOnClipboard(
				this.Where(o => o.MultiSelectCanCut).Select(o => o.Item).ToArray(), 
				false);
		}

		public void MultiSelectDoCopy()
		{
			SybeNixClipboardBase.PutOnClipboard(
				this.Where(o => o.MultiSelectCanCopy).Select(o => o.Item).ToArray(),
				true);
		}

		public void MultiSelectDoDelete()
		{
			// Every member is cast to ILockable and locked, including ones that will not be
			// deleted; the guard is disposed after the loop, so all deletes run while the locks
			// are held.
			using (LockGuardCollection lockGuard = 
				Host.Current.CurrentProject.LockManager.Lock(
					Array.ConvertAll<TreeItemHolderBase, ILockable>(ToArray(), x => x)))
			{
				foreach (TreeItemHolderBase itemHolder in this.Where(o => o.MultiSelectCanDelete))
				{
					itemHolder.MultiSelectDoDelete();
				}
			}
		}

		# endregion

		object[] IRenderScopeContextProvider.SelectedObjectTypes
		{
			get
			{
				List<object> objects = new List<object>();
				// Each member's types are appended in collection order, and duplicates are kept.
				foreach (IRenderScopeContextProvider provider in this)
					objects.AddRange(provider.SelectedObjectTypes);
				return objects.ToArray();
			}
		}

		DBObjectBaseCollection IRenderScopeContextProvider.SelectedObjects
		{
			get
			{
				DBObjectBaseCollection objects = new DBObjectBaseCollection();
				foreach (IRenderScopeContextProvider provider in this)
					objects.AddRange(provider.SelectedObjects);
				return objects;
			}
		}

		public virtual void UpdateUI()
		{
			foreach (TreeItemHolderBase item in this)
				item.UpdateUI();
		}

		public void RemoveAndDelete()
		{
			// A set is used so a parent shared by several removed children is renumbered only
			// once.
			HashSet<TreeItemHolderBase> conntectedNodes = new HashSet<TreeItemHolderBase>();
			foreach (TreeItemHolderBase itemHolder in this)
			{
				// Node and parent are read before the item is deleted, and the same node is passed
				// to both RemoveNode and NotifyRemoved.
				var node = itemHolder.ConnectedNode;
				var parent = itemHolder.Parent;

				var item = itemHolder.Item;
				item.Delete();

				node.RemoveNode(node.TreeList);
				itemHolder.NotifyRemoved(node);

				// Only parents that still have a tree node are kept for renumbering.
				if (parent != null && parent.ConnectedNode != null)
					conntectedNodes.Add(parent);
			}

			// Count is formatted when the job is queued, not when it runs.
			Host.Current.ThreadPoolManager.QueueWorkItem(
				string.Format("Removing and deleting {0} nodes.", Count),
				delegate
				{
					// Gotta thread the UI update, since the engine needs to know _where_ 
					// we are at.
					foreach (TreeItemHolderBase parentItem in conntectedNodes)
					{
						if (parentItem != null)
						{
							// The local copy gives each delegate its own parent instead of the
							// shared loop variable.
							var parentItem1 = parentItem;
							FormHelper.SyncInvoke(parentItem.ConnectedNode.TreeList, delegate
							{
								parentItem1.IntelligentUpdateChildNodeNumbering(AsynchronousMode.Synchronous);
							});
						}
					}
				});
		}

		/// <summary> 
		/// Returns if the collection only contains types of the specified type. 
		/// </summary>
		public bool ContainsOnlyTypesOf(Type type)
		{
			// An exact type match is needed, so subclasses of type do not count; an empty
			// collection returns false.
			return Count > 0 && this.All(delegate(TreeItemHolderBase item) { return item.GetType() == type; });
		}

		/// <summary> 
		/// Returns all the connected nodes in an array. 
		/// </summary>
		public DevExpress.XtraTreeList.Nodes.TreeListNode[] GetConnectedNodes()
		{
			// Each member gives one entry in list order, and a member with no connected node gives
			// null.
			return this.Select(item => item.ConnectedNode).ToArray();
		}
	}
}
