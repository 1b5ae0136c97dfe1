// Stand-in for DevExpress XtraTreeList.ViewInfo: the layout figures of a tree list's rows (kept; the TreeView lays out itself).
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo {
    public class ResourceInfo {
        public Size SelectImageSize { get; internal set; }
        public Size StateImageSize { get; internal set; }
    }

    public class RowInfo {
        public RowInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public Rectangle SelectImageBounds { get; set; }
        public Rectangle StateImageBounds { get; set; }
    }

    public class TreeListViewInfo {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }

        public ResourceInfo RC => new ResourceInfo {
            SelectImageSize = TreeList.ImageList?.ImageSize ?? Size.Empty,
            StateImageSize = TreeList.StateImageList is System.Windows.Forms.ImageList s ? s.ImageSize : Size.Empty
        };

        protected virtual void CalcSelectImageBounds(RowInfo rInfo, Rectangle indentBounds) =>
            rInfo.SelectImageBounds = new Rectangle(indentBounds.Right, indentBounds.Top, RC.SelectImageSize.Width, RC.SelectImageSize.Height);

        protected virtual void CalcStateImageBounds(RowInfo rInfo, Rectangle indentBounds) =>
            rInfo.StateImageBounds = new Rectangle(indentBounds.Right, indentBounds.Top, RC.StateImageSize.Width, RC.StateImageSize.Height);
    }
}
