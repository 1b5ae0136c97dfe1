// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo: what lies at a point of a grid.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
    public class GridHitInfo {
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
        public bool InColumn { get; internal set; }
        public bool InDataRow => InRow && RowHandle >= 0;
    }
}
