// Stand-in for DevExpress XtraGrid.Views.Base: a view that lays the rows of its grid's data source out by row handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
    public abstract class BaseView : Component, ISupportInitialize {
        int updating;

        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool IsUpdating => updating > 0;

        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event EventHandler GotFocus;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event KeyEventHandler KeyDown;

        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseGotFocus(EventArgs e) => GotFocus?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

        public void BeginUpdate() => updating++;

        public void EndUpdate() {
            if (updating > 0) updating--;
            if (updating == 0) RefreshData();
        }

        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public void BeginSort() => BeginUpdate();
        public void EndSort() => EndUpdate();
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        public void LayoutChanged() => RefreshData();
        public void Focus() => GridControl?.Focus();

        public abstract void RefreshData();
        public virtual object GetRow(int rowHandle) => null;
        public virtual int DataRowCount => 0;
        internal abstract void OnDataSourceChanged();
    }

    /// <summary>
    /// Rows and columns: the rows of the data source that pass the filter, in sort order; a row handle is a
    /// position in that order.
    /// </summary>
    public abstract class ColumnView : BaseView {
        IList list;
        PropertyDescriptorCollection fields = new PropertyDescriptorCollection(null);
        List<int> rows = new List<int>();
        int focusedRowHandle = GridControl.InvalidRowHandle;

        protected ColumnView() {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        /// <summary>
        /// Setting FocusedColumn directly raises no event in this stub, and only
        /// RaiseFocusedColumnChanged raises FocusedColumnChanged; in DevExpress, assigning
        /// FocusedColumn raises FocusedColumnChanged itself.
        /// </summary>
        public GridColumn FocusedColumn { get; set; }
        public object DataSource => GridControl?.DataSource;
        /// <summary>
        /// The find text is only stored here and filters no row, while DevExpress shows only the
        /// rows that match the find panel text.
        /// </summary>
        public string FindFilterText { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler ColumnFilterChanged;
        public event RowObjectEventHandler RowUpdated;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler EndSorting;
        /// <summary>
        /// EndGrouping is never raised in this stub because rows are never grouped; DevExpress
        /// raises it after the grouping changes.
        /// </summary>
        public event EventHandler EndGrouping;
        public event EventHandler ColumnChanged;
        public event EventHandler Layout;

        public int RowCount => rows.Count + (ShowsNewItemRow ? 1 : 0);
        internal virtual bool ShowsNewItemRow => false;
        internal virtual void RaiseInitNewRow(int rowHandle) { }
        public override int DataRowCount => rows.Count;

        internal PropertyDescriptor GetFieldProperty(string fieldName) {
            if (string.IsNullOrEmpty(fieldName)) return null;
            var p = fields.Find(fieldName, true);
            if (p != null || fieldName.IndexOf('.') < 0) return p;
            // A field name that is a path ("TestCase.Title") reads the property of the property, as the grid's binding does.
            var path = new List<PropertyDescriptor>();
            foreach (var part in fieldName.Split('.')) {
                p = (path.Count == 0 ? fields : TypeDescriptor.GetProperties(p.PropertyType)).Find(part, true);
                if (p == null) return null;
                path.Add(p);
            }
            return new PathPropertyDescriptor(fieldName, path);
        }

        internal override void OnDataSourceChanged() {
            if (list is IBindingList old) old.ListChanged -= OnListChanged;
            var source = DataSource;
            list = source == null ? null : ListBindingHelper.GetList(source, GridControl.DataMember) as IList;
            if (list is IBindingList bl) bl.ListChanged += OnListChanged;
            fields = list is ITypedList typed ? typed.GetItemProperties(null)
                : list != null && list.Count > 0 ? TypeDescriptor.GetProperties(list[0])
                : list != null ? TypeDescriptor.GetProperties(ListBindingHelper.GetListItemType(list))
                : new PropertyDescriptorCollection(null);
            // As the grid's AutoPopulateColumns (on by default) does: a view without columns gets
            // one for each field of the data source bound to it.
            if (Columns.Count == 0) PopulateColumns();
            RefreshData();
        }

        void OnListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType != ListChangedType.ItemChanged) RefreshData();
            else GridControl?.Invalidate();
        }

        /// <summary>Fills, filters and sorts the rows again, keeping the focused row where it can.</summary>
        public override void RefreshData() {
            if (IsUpdating) return;
            var focused = focusedRowHandle >= 0 && focusedRowHandle < rows.Count ? rows[focusedRowHandle] : -1;
            // While the rows are filtered, a row handle is the row's index in the data source.
            rows = Enumerable.Range(0, list?.Count ?? 0).ToList();
            rows = rows.Where(RowVisible).ToList();
            // Grouped columns (GroupIndex of 0 or more) only come first in the sort order here and
            // form no group rows, unlike DevExpress, which gathers the rows under group rows with
            // negative handles.
            var sorts = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
                .Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex)).ToList();
            if (sorts.Count > 0) rows.Sort((a, b) => CompareRows(a, b, sorts));
            if (sorts.Count > 0) EndSorting?.Invoke(this, EventArgs.Empty);
            focusedRowHandle = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, rows.IndexOf(focused));
            GridControl?.OnViewDataChanged();
        }

        bool RowVisible(int listIndex) {
            var e = new RowFilterEventArgs(listIndex);
            CustomRowFilter?.Invoke(this, e);
            return !e.Handled || e.Visible;
        }

        int CompareRows(int a, int b, List<GridColumn> sorts) {
            foreach (var c in sorts) {
                object v1 = GetListSourceRowCellValue(a, c), v2 = GetListSourceRowCellValue(b, c);
                int r;
                var e = new CustomColumnSortEventArgs(c, v1, v2, a, b, c.SortOrder);
                if (c.SortMode == ColumnSortMode.Custom) CustomColumnSort?.Invoke(this, e);
                if (e.Handled) r = e.Result;
                else r = CompareValues(c.SortMode == ColumnSortMode.DisplayText ? GetDisplayText(c, v1) : v1, c.SortMode == ColumnSortMode.DisplayText ? GetDisplayText(c, v2) : v2);
                if (c.SortOrder == ColumnSortOrder.Descending) r = -r;
                if (r != 0) return r;
            }
            return a.CompareTo(b);
        }

        static int CompareValues(object a, object b) {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
            return a is IComparable ca && a.GetType() == b.GetType() ? ca.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        /// <summary>
        /// This is always false because the stub makes no group rows; in DevExpress it is true for
        /// the negative handles of group rows.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public int GroupCount { get; set; }

        public int ViewRowHandleToDataSourceIndex(int rowHandle) => IsDataRow(rowHandle) ? rows[rowHandle] : -1;
        public int GetRowHandle(int dataSourceIndex) { var i = rows.IndexOf(dataSourceIndex); return i >= 0 ? i : GridControl.InvalidRowHandle; }

        public override object GetRow(int rowHandle) => IsDataRow(rowHandle) ? list[rows[rowHandle]] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;

        /// <summary>An unbound column takes the data source's field of its name where there is one.</summary>
        bool IsUnbound(GridColumn column) => column.UnboundType != UnboundColumnType.Bound && GetFieldProperty(column.FieldName) == null;

        public DataController DataController => new DataController(i => i >= 0 && i < (list?.Count ?? 0) ? list[i] : null);

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => listSourceRowIndex >= 0 && listSourceRowIndex < (list?.Count ?? 0) ? GetListSourceRowCellValue(listSourceRowIndex, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }) : null;

        object GetListSourceRowCellValue(int listIndex, GridColumn column) {
            if (IsUnbound(column)) {
                var e = new CustomColumnDataEventArgs(column, listIndex, list[listIndex], null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return GetFieldProperty(column.FieldName)?.GetValue(list[listIndex]);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => IsDataRow(rowHandle) && column != null ? GetListSourceRowCellValue(rows[rowHandle], column) : null;
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName });
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) {
            if (!IsDataRow(rowHandle) || column == null) return;
            var row = list[rows[rowHandle]];
            if (IsUnbound(column))
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rows[rowHandle], row, value, false));
            else GetFieldProperty(column.FieldName)?.SetValue(row, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RowUpdated?.Invoke(this, new RowObjectEventArgs(rowHandle, row));
            GridControl?.Invalidate();
        }

        /// <summary>A value entered in the new-item row: adds a row to the data source that takes it.</summary>
        internal void AddNewRow(GridColumn column, object value) {
            if (!(list is IBindingList bl) || !bl.AllowNew) return;
            var row = bl.AddNew();
            RaiseInitNewRow(GridControl.NewItemRowHandle);
            SetRowCellValue(GetRowHandle(list.IndexOf(row)), column, value);
            (row as IEditableObject)?.EndEdit();
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);

        internal string GetDisplayText(GridColumn column, object value) {
            var text = column.ColumnEdit?.GetDisplayText(value) ?? column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText == null) return text;
            var e = new CustomColumnDisplayTextEventArgs(column, value, text);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => GetDisplayText(column, GetRowCellValue(rowHandle, column));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));

        public int FocusedRowHandle {
            get => focusedRowHandle;
            set {
                if (value == focusedRowHandle) return;
                var prev = focusedRowHandle;
                focusedRowHandle = IsDataRow(value) ? value : GridControl.InvalidRowHandle;
                GridControl?.ShowFocusedRow();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focusedRowHandle));
            }
        }

        internal void RaiseFocusedColumnChanged(GridColumn prev, GridColumn column) {
            FocusedColumn = column;
            FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, column));
        }

        internal void RaiseSelectionChanged(SelectionChangedEventArgs e) => SelectionChanged?.Invoke(this, e);
        internal void RaiseColumnFilterChanged() => ColumnFilterChanged?.Invoke(this, EventArgs.Empty);

        public int[] GetSelectedRows() => GridControl?.GetSelectedRowHandles() ?? new int[0];
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void SelectRow(int rowHandle) => GridControl?.SetRowSelected(rowHandle, true);
        public void UnselectRow(int rowHandle) => GridControl?.SetRowSelected(rowHandle, false);
        public void ClearSelection() => GridControl?.ClearSelection();
        public void SelectAll() => GridControl?.SelectAll();
        public void MakeRowVisible(int rowHandle) => GridControl?.MakeRowVisible(rowHandle);

        public void DeleteRow(int rowHandle) {
            if (!IsDataRow(rowHandle)) return;
            var index = rows[rowHandle];
            if (list[index] is DataRowView drv) drv.Delete();
            else list.RemoveAt(index);
            RefreshData();
        }

        public void PopulateColumns() {
            Columns.Clear();
            foreach (PropertyDescriptor p in fields) Columns.AddField(p.Name);
        }

        internal void OnColumnsChanged() {
            GridControl?.OnViewColumnsChanged();
            ColumnChanged?.Invoke(this, EventArgs.Empty);
            Layout?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A field that is a path of properties: the last one, read and written through the ones before it.</summary>
        sealed class PathPropertyDescriptor : PropertyDescriptor {
            readonly List<PropertyDescriptor> path;
            public PathPropertyDescriptor(string name, List<PropertyDescriptor> path) : base(name, null) { this.path = path; }
            PropertyDescriptor Last => path[path.Count - 1];
            object Owner(object row) {
                for (var i = 0; i < path.Count - 1 && row != null; i++) row = path[i].GetValue(row);
                return row;
            }
            public override object GetValue(object component) { var o = Owner(component); return o == null ? null : Last.GetValue(o); }
            public override void SetValue(object component, object value) { var o = Owner(component); if (o != null) Last.SetValue(o, value); }
            public override Type ComponentType => path[0].ComponentType;
            public override Type PropertyType => Last.PropertyType;
            public override bool IsReadOnly => Last.IsReadOnly;
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
