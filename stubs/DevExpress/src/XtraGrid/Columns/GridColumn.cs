// Stand-in for DevExpress XtraGrid.Columns: a grid column bound to a field of the rows, or unbound.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns {
    public class OptionsColumn {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn : Component {
        bool visible;
        int visibleIndex = -1;
        string caption;

        public GridColumn() {
            Summary = new GridColumnSummaryItemCollection(this);
        }

        /// <summary>The view holding the column (set when added).</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get => caption ?? FieldName; set { caption = value; Changed(); } }
        public string ToolTip { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public object Tag { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItemCollection Summary { get; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public ColumnSortMode SortMode { get; set; }
        public int GroupIndex { get; set; } = -1;
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;

        /// <summary>The type of the column's values.</summary>
        public Type ColumnType {
            get {
                switch (UnboundType) {
                    case UnboundColumnType.Bound: return View?.GetFieldProperty(FieldName)?.PropertyType ?? typeof(object);
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    default: return typeof(object);
                }
            }
        }

        public bool Visible {
            get => visible;
            set {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.Visible && c != this) ?? 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex {
            get => visibleIndex;
            // Other columns keep their VisibleIndex in this stub, so two columns can share one and
            // are then ordered by their place in Columns; DevExpress instead moves the other
            // visible columns along.
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        void Changed() => View?.OnColumnsChanged();

        public override string ToString() => Caption;
    }

    public class GridColumnSortInfo {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo> {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }

        protected override void InsertItem(int index, GridColumnSortInfo item) {
            base.InsertItem(index, item);
            item.Column.SortOrder = item.SortOrder;
            item.Column.SortIndex = index;
            view.RefreshData();
        }

        protected override void ClearItems() {
            foreach (var i in this) { i.Column.SortOrder = ColumnSortOrder.None; i.Column.SortIndex = -1; }
            base.ClearItems();
            view.RefreshData();
        }
    }

    public class GridColumnCollection : Collection<GridColumn> {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public GridColumn Add() {
            var c = new GridColumn();
            Add(c);
            return c;
        }

        public GridColumn AddField(string fieldName) {
            var c = new GridColumn { FieldName = fieldName, Caption = fieldName };
            Add(c);
            // The new column is made visible here; in DevExpress, AddField leaves the column
            // hidden and AddVisible is the call that shows it.
            c.Visible = true;
            return c;
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.OnColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.OnColumnsChanged(); }
    }
}
