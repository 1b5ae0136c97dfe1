// Stand-in for DevExpress Data: sorting, unbound column and selection types shared by the grids.
using System;
using System.ComponentModel;

namespace DevExpress.Data {
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class SelectionChangedEventArgs : EventArgs {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class CustomSummaryEventArgs : EventArgs {
        public object Item { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object FieldValue { get; set; }
        public object TotalValue { get; set; }
        public bool IsTotalSummary { get; set; }
        public int RowHandle { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    /// <summary>A view's rows as its data source holds them, by their index there.</summary>
    public class DataController {
        readonly Func<int, object> getListSourceRow;
        internal DataController(Func<int, object> getListSourceRow) { this.getListSourceRow = getListSourceRow; }
        public object GetListSourceRow(int listSourceRow) => getListSourceRow(listSourceRow);
    }
}
