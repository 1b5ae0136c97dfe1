using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.ExtendedTree;
using ZetaAsync;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHolders
{
	/// <summary>
	/// Base for top-level tree nodes, which are appended directly to the TreeList instead of under
	/// a parent holder.
	/// </summary>
	public abstract class TreeItemHolderRootBase : TreeItemHolderBase
	{
		protected TreeItemHolderRootBase(TreeItemHolderContext context)
			: base(context)
		{
		}

		public TreeListNode AddToTreeView(TreeList treeView)
		{
			TreeListNode	// all current roots use one simple column => use one empty value for it
				node = treeView.AppendNode(new object[] { null }, null, this);

			if (BoldFont)
			{
				((ExtendedTreeListControl)node.TreeList).SetNodeBold(node);
			}

			// init! Important that it's here (after Node has been set) because of node image update inside!
			UpdateToNode(Host.Current.ThreadPoolManager, node, AsynchronousMode.AsyncAndReuse);

			// Only a placeholder child is added here; real children are filled in later when the
			// node is expanded.
			PopulateChildNodesWithDynamicPlaceholder();

			return node;
		}

		public override bool AllowDoubleClick
		{
			get
			{
				var user = Item.Project.Settings.CurrentUser;
				// With intelligent double-click switched on in the user's project settings, plain
				// double-click handling is turned off.
				if (user.ProjectSettings.UseIntelligentDoubleClickOnNodes)
				{
					return false;
				}
				return true;
			}
		}
	}
}
