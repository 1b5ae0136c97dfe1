// Stand-in for VistaDB's VistaDBDatabaseOpenMode: how a database file is opened.
namespace VistaDB
{
    public enum VistaDBDatabaseOpenMode
    {
        NonexclusiveReadWrite
    }
}
