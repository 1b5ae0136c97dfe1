// Stand-in for DevExpress XtraTreeList: where dragged nodes go relative to the node under the mouse.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
    public enum DragInsertPosition { None, AsChild, Before, After }

    public class DXDragEventArgs {
        public DXDragEventArgs(DragInsertPosition dragInsertPosition) { DragInsertPosition = dragInsertPosition; }
        public DragInsertPosition DragInsertPosition { get; }
    }

    public static class TreeListDragExtensions {
        /// <summary>The upper quarter of a node's row puts the nodes before it, the lower quarter after it, the rest into it.</summary>
        public static DXDragEventArgs GetDXDragEventArgs(this TreeList treeList, DragEventArgs e) {
            var p = treeList.PointToClient(new Point(e.X, e.Y));
            var viewNode = treeList.GetNodeAt(p);
            if (!(viewNode?.Tag is TreeListNode)) return new DXDragEventArgs(DragInsertPosition.None);
            var b = viewNode.Bounds;
            var quarter = System.Math.Max(1, b.Height / 4);
            return new DXDragEventArgs(p.Y < b.Top + quarter ? DragInsertPosition.Before
                : p.Y >= b.Bottom - quarter ? DragInsertPosition.After
                : DragInsertPosition.AsChild);
        }
    }
}
