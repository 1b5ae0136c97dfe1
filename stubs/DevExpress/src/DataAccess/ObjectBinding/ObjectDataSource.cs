// Stand-in for DevExpress DataAccess.ObjectBinding: a data source over an object, a list or a type (whose rows come later).
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.DataAccess.ObjectBinding {
    public class ObjectDataSource : Component, IListSource, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public ObjectDataSource() { }
        public ObjectDataSource(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }

        public bool ContainsListCollection => false;

        /// <summary>The rows: the list itself, a one-row list for a single object, none for a type alone.</summary>
        public IList GetList() {
            switch (DataSource) {
                case null: case System.Type _: return new object[0];
                case IListSource ls: return ls.GetList();
                case IList list: return list;
                case IEnumerable e when !(e is string): return new ArrayList(e.Cast<object>().ToList());
                default: return new[] { DataSource };
            }
        }
    }
}
