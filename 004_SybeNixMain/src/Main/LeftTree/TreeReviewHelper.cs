/*
 * Finds the first workbook holder in the main form's tree and refreshes its node synchronously,
 * then stops the traversal.
 */
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook;
using ZetaAsync;
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.Main.LeftTree
{
	static class TreeReviewHelper
	{
		public static void SetReviewCountToWorkbookTreeNode()
		{
			MainForm mainForm = (MainForm)Control.FromHandle(MainHost.Current.MainFormHandle);
			mainForm.MainTree.TreeView.Traverse(delegate(ExtendedTreeTraverseInfo traverseInfo)
			{
				WorkbookTreeItemHolder itemHolder = traverseInfo.Node.Tag as WorkbookTreeItemHolder;
				if (itemHolder != null)
				{
					itemHolder.UpdateToNode(AsynchronousMode.NonAsynchronous);
					// Aborting here means only the first workbook node found is updated.
					traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
				}
			});
		}
	}
}
