using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace SybeNix.Main.Helper.Grid
{
    /// <summary>
    /// Adds a check box column to a grid and keeps the rows that the user ticked, apart from the
    /// grid's own focus and selection. The ticked rows are kept as row objects, so they stay ticked
    /// when the grid sorts or filters.
    /// </summary>
    public class GridCheckMarksSelection
    {
        private readonly List<object> _selection = new List<object>();

        public event EventHandler<CheckMarkSelectionChangedEventArgs> SelectionChanged;

        public GridView View { get; private set; }

        public GridColumn CheckMarkColumn { get; private set; }

        /// <summary>
        /// When set, ticking a row unticks all others, so that at most one row is ticked.
        /// </summary>
        public bool WantClearSelectionOnClick { get; set; }

        public int SelectedCount => _selection.Count;

        public void Attach(GridView view)
        {
            Detach();
            View = view;
            var edit = new RepositoryItemCheckEdit();
            view.GridControl?.RepositoryItems.Add(edit);
            CheckMarkColumn = new GridColumn
            {
                Name = "CheckMarkSelection",
                FieldName = "CheckMarkSelection",
                Caption = " ",
                Width = 30,
                UnboundType = UnboundColumnType.Boolean,
                ColumnEdit = edit
            };
            CheckMarkColumn.OptionsColumn.AllowEdit = true;
            CheckMarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            view.Columns.Add(CheckMarkColumn);
            CheckMarkColumn.Visible = true;
            view.CustomUnboundColumnData += view_CustomUnboundColumnData;
            view.MouseDown += view_MouseDown;
        }

        /// <summary>
        /// Takes the column off the grid and unticks all rows without raising SelectionChanged.
        /// </summary>
        public void Detach()
        {
            if (View == null)
            {
                return;
            }

            View.CustomUnboundColumnData -= view_CustomUnboundColumnData;
            View.MouseDown -= view_MouseDown;
            View.Columns.Remove(CheckMarkColumn);
            View = null;
            CheckMarkColumn = null;
            _selection.Clear();
        }

        public object GetSelectedRow(int index) => _selection[index];

        public IList<object> GetSelectedRows() => _selection.ToList();

        public bool IsRowSelected(int rowHandle, GridView view) => _selection.Contains(view.GetRow(rowHandle));

        public void SelectRow(int rowHandle, bool select, GridView view)
        {
            var row = view.GetRow(rowHandle);
            if (row == null || _selection.Contains(row) == select)
            {
                return;
            }

            if (!select)
            {
                change(new object[0], new[] { row });
            }
            else
            {
                change(new[] { row }, WantClearSelectionOnClick ? _selection.ToList() : new List<object>());
            }
        }

        public void AddRange(GridView view, object[] rows) => change(rows.Where(r => !_selection.Contains(r)).Distinct().ToList(), new object[0]);

        public void SelectAll(GridView view)
        {
            change(Enumerable.Range(0, view.DataRowCount).Select(view.GetRow).Where(r => !_selection.Contains(r)).ToList(), new object[0]);
        }

        public void ClearSelection(GridView view) => change(new object[0], _selection.ToList());

        private void change(IList<object> added, IList<object> removed)
        {
            if (added.Count == 0 && removed.Count == 0)
            {
                return;
            }

            foreach (var row in removed)
            {
                _selection.Remove(row);
            }
            _selection.AddRange(added);
            View?.GridControl?.Invalidate();
            SelectionChanged?.Invoke(this, new CheckMarkSelectionChangedEventArgs(added, removed));
        }

        private void view_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column != CheckMarkColumn)
            {
                return;
            }

            if (e.IsGetData)
            {
                e.Value = _selection.Contains(e.Row);
            }
            else
            {
                SelectRow(View.GetRowHandle(e.ListSourceRowIndex), e.Value is bool b && b, View);
            }
        }

        /// <summary>
        /// A click on a row's box ticks or unticks the row where the view's cell editor does not,
        /// as in a view that is not editable or is read-only.
        /// </summary>
        private void view_MouseDown(object sender, MouseEventArgs e)
        {
            var hit = View.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && e.Clicks == 1 && hit.InRowCell && hit.Column == CheckMarkColumn
                && (!View.OptionsBehavior.Editable || View.OptionsBehavior.ReadOnly))
            {
                SelectRow(hit.RowHandle, !IsRowSelected(hit.RowHandle, View), View);
            }
        }
    }
}
