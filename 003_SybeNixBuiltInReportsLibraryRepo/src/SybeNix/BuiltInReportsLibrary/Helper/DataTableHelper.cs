/*
 * Extension helpers that remove a column only when it is present, doing nothing instead of
 * throwing for null collections, null columns or unknown names.
 */
using System.Data;

namespace SybeNix.BuiltInReportsLibrary.Helper;

public static class DataTableHelper {
    public static void TryRemove(this DataColumnCollection coll, string name) {
        if (coll != null && coll.Contains(name)) {
            coll.Remove(name);
        }
    }

    public static void TryRemove(this DataColumnCollection coll, DataColumn column) {
        if (coll != null && column != null && coll.Contains(column.ColumnName)) {
            coll.Remove(column);
        }
    }
}
