// Stand-in for DevExpress XtraReports.Design: a named database connection of the report designer.
namespace DevExpress.XtraReports.Design {
    public class Connection {
        public Connection(string name, string connectionString) { Name = name; ConnectionString = connectionString; }
        public string Name { get; }
        public string ConnectionString { get; }
    }
}
