// Stand-in for DevExpress XtraTreeList: what lies at a point of a tree list.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
    public enum HitInfoType { None, Empty, Cell, Row, RowIndent, RowIndicator, RowPreview, PreviewRow, PreviewCell, RowFooter, Button, SelectImage, StateImage, Column }

    public class TreeListHitInfo {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }
}
