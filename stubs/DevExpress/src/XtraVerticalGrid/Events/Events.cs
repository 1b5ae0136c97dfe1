// Stand-in for DevExpress XtraVerticalGrid.Events: event arguments and handlers of the property grid.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events {
    public class GetCustomRowCellEditEventArgs : EventArgs {
        public GetCustomRowCellEditEventArgs(BaseRow row) { Row = row; }
        public BaseRow Row { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);

    public class CellValueChangedEventArgs : EventArgs {
        public CellValueChangedEventArgs(BaseRow row, object value) { Row = row; Value = value; }
        public BaseRow Row { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
