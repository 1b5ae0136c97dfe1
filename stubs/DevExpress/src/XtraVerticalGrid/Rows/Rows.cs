// Stand-in for DevExpress XtraVerticalGrid.Rows: the rows of a property grid, one per property, under category rows.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraVerticalGrid.Rows {
    public class RowProperties {
        internal RowProperties(BaseRow row) { this.row = row; }
        readonly BaseRow row;

        public string Caption { get; set; }
        public string FieldName { get; set; }
        internal PropertyDescriptor Descriptor { get; set; }
        /// <summary>
        /// Value is read-only in this stub: it is read through the descriptor from the grid's
        /// selected object, and it is null when either is missing. DevExpress also lets it be set.
        /// </summary>
        public object Value => Descriptor != null && row.Grid?.SelectedObject != null ? Descriptor.GetValue(row.Grid.SelectedObject) : null;
    }

    public class BaseRow {
        bool visible = true;

        protected BaseRow() { Properties = new RowProperties(this); }

        internal PropertyGridControl Grid { get; set; }
        public RowProperties Properties { get; }
        public VGridRows ChildRows { get; } = new VGridRows();
        public string Name { get; set; }

        public bool Visible {
            get => visible;
            set { if (visible == value) return; visible = value; Grid?.OnRowVisibilityChanged(); }
        }
    }

    public class EditorRow : BaseRow {
    }

    public class CategoryRow : BaseRow {
    }

    public class VGridRows : Collection<BaseRow> {
    }
}
