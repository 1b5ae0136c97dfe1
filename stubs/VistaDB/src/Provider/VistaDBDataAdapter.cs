// Stand-in for VistaDB.Provider.VistaDBDataAdapter: fills tables through a VistaDBCommand.
namespace VistaDB.Provider
{
    using System.Data;
    using System.Data.Common;

    public class VistaDBDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// SQLite gives a column of literals no type when no row comes back; VistaDB types such a
        /// column as text, which is what callers that merge such tables rely on.
        /// </summary>
        protected override int Fill(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
        {
            var count = base.Fill(dataTables, dataReader, startRecord, maxRecords);
            foreach (var table in dataTables)
                if (table.Rows.Count == 0)
                    foreach (DataColumn column in table.Columns)
                        if (column.DataType == typeof(object)) column.DataType = typeof(string);
            return count;
        }
    }
}
