/*
 * Counts a GridView's selected rows that the grid reports as data rows, as an extension method.
 */
using DevExpress.XtraGrid.Views.Grid;

using System;
using System.Linq;

namespace SybeNix.RuntimeWindowsMain.Code.UI {
    public static class DevExpressGridExtensions {
        public static int GetSelectedDataRowCount(this GridView grid) {
            // Selected row handles are filtered by IsDataRow, so an empty selection yields zero.
            return grid.GetSelectedRows().Count(grid.IsDataRow);
        }
    }
}
