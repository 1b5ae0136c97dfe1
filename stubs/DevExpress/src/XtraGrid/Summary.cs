// Stand-in for DevExpress XtraGrid: summary items of a column (kept; the footer is not drawn).
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid {
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridSummaryItem {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
    }

    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem> {
        internal GridColumnSummaryItemCollection(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
    }
}
