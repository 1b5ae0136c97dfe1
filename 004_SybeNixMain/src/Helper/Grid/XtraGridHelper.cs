/*
 * Swaps a grid row with its neighbour, then sets every row's order position to its new index and
 * stores only the rows whose position changed. Rows are read in view order and turned into
 * IOrderPosition, either by a cast or by the given delegate. The view is then refreshed, and the
 * moved row is focused and selected again. Rows are matched across the refresh through rowKey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using ZetaAsync;

namespace SybeNix.Main.Helper.Grid
{
    /// <summary>
    /// Moves rows of a grid whose rows carry an order position, the way the tree moves its nodes.
    /// </summary>
    public static class XtraGridHelper
    {
        /// <summary>
        /// Returns the handles (after the move) of the rows whose order position changed.
        /// makeOrderPosition turns a row into its order position; without it the row is one.
        /// </summary>
        public static IEnumerable<int> MoveItemUpByOne(this GridView view, int rowHandle, object threadPoolManager) =>
            MoveItemUpByOne(view, rowHandle, threadPoolManager, null, AsynchronousMode.Synchronous, null);

        /// <summary>
        /// Same as the short up overload, but moving down: synchronous, with no callback, and rows
        /// cast directly.
        /// </summary>
        public static IEnumerable<int> MoveItemDownByOne(this GridView view, int rowHandle, object threadPoolManager) =>
            MoveItemDownByOne(view, rowHandle, threadPoolManager, null, AsynchronousMode.Synchronous, null);

        public static IEnumerable<int> MoveItemUpByOne(this GridView view, int rowHandle, object threadPoolManager,
            object postExecuteCallback, AsynchronousMode asynchronousMode, Func<object, IOrderPosition> makeOrderPosition)
        {
            return moveItemByOne(view, rowHandle, -1, threadPoolManager, postExecuteCallback, asynchronousMode, makeOrderPosition);
        }

        public static IEnumerable<int> MoveItemDownByOne(this GridView view, int rowHandle, object threadPoolManager,
            object postExecuteCallback, AsynchronousMode asynchronousMode, Func<object, IOrderPosition> makeOrderPosition)
        {
            return moveItemByOne(view, rowHandle, 1, threadPoolManager, postExecuteCallback, asynchronousMode, makeOrderPosition);
        }

        private static List<int> moveItemByOne(GridView view, int rowHandle, int step, object threadPoolManager,
            object postExecuteCallback, AsynchronousMode asynchronousMode, Func<object, IOrderPosition> makeOrderPosition)
        {
            var target = rowHandle + step;
            // A move past the first or last row, or onto a non-data row, changes nothing and
            // returns an empty list.
            if (!view.IsDataRow(rowHandle) || !view.IsDataRow(target))
            {
                return new List<int>();
            }

            var rows = Enumerable.Range(0, view.DataRowCount).Select(view.GetRow).ToList();
            var moved = rows[rowHandle];
            rows[rowHandle] = rows[target];
            rows[target] = moved;

            var changed = new HashSet<object>();
            // Example: with positions 0, 1, 2, 3, moving row 2 up swaps rows 1 and 2, and only
            // those two get new positions (1 and 2) and are stored. With gapped positions such as
            // 0, 5, 6, 7, every row after index 0 is rewritten.
            for (var i = 0; i < rows.Count; i++)
            {
                var item = makeOrderPosition == null ? (IOrderPosition)rows[i] : makeOrderPosition(rows[i]);
                if (item.OrderPosition != i)
                {
                    item.OrderPosition = i;
                    item.StoreOrderPosition(new OrderPositionStoreInformation
                    {
                        ThreadPoolManager = threadPoolManager,
                        AsynchronousMode = asynchronousMode,
                        PostExecuteCallback = postExecuteCallback
                    });
                    changed.Add(rowKey(rows[i]));
                }
            }

            // Handles can change after the refresh, so the moved row is found again by its key; if
            // it is not found, FirstOrDefault yields handle 0.
            view.RefreshData();
            var handles = Enumerable.Range(0, view.DataRowCount).ToList();
            var movedHandle = handles.FirstOrDefault(h => Equals(rowKey(view.GetRow(h)), rowKey(moved)));
            view.ClearSelection();
            view.FocusedRowHandle = movedHandle;
            view.SelectRow(movedHandle);
            // The returned handles are those valid after the refresh.
            return handles.Where(h => changed.Contains(rowKey(view.GetRow(h)))).ToList();
        }

        /// <summary>
        /// A DataRowView is compared by its underlying DataRow; any other row is compared by
        /// itself.
        /// </summary>
        private static object rowKey(object row) => (row as DataRowView)?.Row ?? row;
    }
}
