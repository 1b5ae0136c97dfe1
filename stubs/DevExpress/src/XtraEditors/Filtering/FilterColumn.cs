// Stand-in for DevExpress XtraEditors.Filtering: the columns a filter control offers, and its node events.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Filtering {
    public abstract class FilterColumn {
        public abstract string ColumnCaption { get; }
        public abstract string FieldName { get; }
        public abstract Type ColumnType { get; }
        public abstract RepositoryItem ColumnEditor { get; }
        public abstract Image Image { get; }
        public override string ToString() => ColumnCaption;
    }

    public class FilterColumnCollection : Collection<FilterColumn> {
        internal event EventHandler Changed;
        protected override void InsertItem(int index, FilterColumn item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class InitNodeEventArgs : EventArgs {
        public InitNodeEventArgs(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; }
    }

    public delegate void InitNodeEventHandler(object sender, InitNodeEventArgs e);

    public class FilterNode {
        public Collection<FilterNode> SubNodes { get; } = new Collection<FilterNode>();
    }

    public class FilterModel {
        public FilterNode RootNode { get; } = new FilterNode();
    }
}
