using System.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;

namespace SybeNix.Main.Helper.ExtendedTree
{
	public sealed class MyTreeListViewInfo: TreeListViewInfo
	{
		public MyTreeListViewInfo(TreeList treeList): base(treeList)
		{
		}

		protected override void CalcSelectImageBounds(RowInfo rInfo, Rectangle indentBounds)
		{
			// Prüfen, ob es auszeichnen kann: wenn nicht, raus hier.
			// Siehe AutoExpandedTreeNodesTest.
			if(Size.Empty != RC.SelectImageSize && -1 == rInfo.Node.SelectImageIndex) {
				// Without the base call, no select image bounds are computed when the tree has an
				// image size but this node's index is -1.
				return;
			}

			base.CalcSelectImageBounds(rInfo, indentBounds);
		}

		protected override void CalcStateImageBounds(RowInfo rInfo, Rectangle indentBounds)
		{
			// Prüfen, ob es auszeichnen kann: wenn nicht, raus hier.
			// Siehe AutoExpandedTreeNodesTest.
			if(Size.Empty != RC.StateImageSize && -1 == rInfo.Node.StateImageIndex) {
				// Same rule for the state image.
				return;
			}

			base.CalcStateImageBounds(rInfo, indentBounds);
		}
	}
}
