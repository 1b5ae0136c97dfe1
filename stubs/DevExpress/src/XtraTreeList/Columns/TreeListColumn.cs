// Stand-in for DevExpress XtraTreeList.Columns: a column of a tree list.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns {
    public class TreeListOptionsColumn {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; } = true;
    }

    public class TreeListColumnImageOptions {
        public int ImageIndex { get; set; } = -1;
        public System.Drawing.StringAlignment Alignment { get; set; }
    }

    public class TreeListColumn : Component {
        bool visible;
        int visibleIndex = -1;
        string caption;

        internal TreeList TreeList { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get => caption ?? FieldName; set => caption = value; }
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListColumnImageOptions ImageOptions { get; } = new TreeListColumnImageOptions();
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        int absoluteIndex = -1;
        public int AbsoluteIndex { get => TreeList?.Columns.IndexOf(this) ?? absoluteIndex; set => absoluteIndex = value; }

        public System.Windows.Forms.SortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public XtraGrid.ColumnSortMode SortMode { get; set; }

        public bool Visible {
            get => visible;
            set {
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = TreeList?.Columns.Count(c => c.Visible && c != this) ?? 0;
                if (!value) visibleIndex = -1;
            }
        }

        /// <summary>
        /// Setting VisibleIndex leaves the other columns' indexes as they are, so two columns can
        /// share one here, unlike XtraTreeList, which shifts the other visible columns to make
        /// room.
        /// </summary>
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; } }

        public override string ToString() => Caption;
    }

    public class TreeListColumnCollection : Collection<TreeListColumn> {
        readonly TreeList treeList;
        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, TreeListColumn item) { item.TreeList = treeList; base.InsertItem(index, item); }
        protected override void RemoveItem(int index) { this[index].TreeList = null; base.RemoveItem(index); }
    }
}
