// Stand-in for DevExpress XtraGrid: a grid over DataGridView that shows the rows of its data source through its main view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid {
    public class GridControl : DataGridView, ISupportInitialize {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        object dataSource;
        BaseView mainView;
        int updating;
        bool syncing;
        int lastFocusedRow = -1;

        public GridControl() {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
            EmbeddedNavigator = new ControlNavigator();
        }

        public BaseView MainView {
            get => mainView;
            set {
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                OnViewColumnsChanged();
                value.OnDataSourceChanged();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; }
        public IDXMenuManager MenuManager { get; set; }
        public new string DataMember { get; set; } = string.Empty;

        public new object DataSource {
            get => dataSource;
            set {
                dataSource = value;
                mainView?.OnDataSourceChanged();
            }
        }

        GridView View => mainView as GridView;

        public void BeginUpdate() { updating++; mainView?.BeginUpdate(); }
        public void EndUpdate() { if (updating > 0) updating--; mainView?.EndUpdate(); }
        public void BeginInit() { }
        public void EndInit() { OnViewColumnsChanged(); }
        public void RefreshDataSource() => mainView?.OnDataSourceChanged();

        /// <summary>Builds the grid's columns from the view's visible columns.</summary>
        internal void OnViewColumnsChanged() {
            var view = View;
            if (view == null) return;
            syncing = true;
            Columns.Clear();
            foreach (var c in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex)) {
                DataGridViewColumn col = CreateColumn(c);
                col.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : string.Empty;
                col.Name = c.Name ?? c.FieldName;
                col.Tag = c;
                col.Width = Math.Max(c.MinWidth, c.Width);
                col.MinimumWidth = Math.Max(2, c.MinWidth);
                col.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || c.ColumnEdit?.ReadOnly == true;
                col.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                col.DefaultCellStyle.WrapMode = view.OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (c.AppearanceHeader.Options.UseFont) col.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                Columns.Add(col);
            }
            if (view.OptionsView.ColumnAutoWidth && Columns.Count > 0) {
                foreach (DataGridViewColumn col in Columns) col.AutoSizeMode = ((GridColumn)col.Tag).OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill;
            }
            ApplyViewOptions();
            syncing = false;
            OnViewDataChanged();
        }

        /// <summary>A check box, image or combo box column for those editors, else a text column.</summary>
        static DataGridViewColumn CreateColumn(GridColumn c) {
            // Only these editor kinds change the cell in this stub; any other ColumnEdit, such as
            // a date or spin editor, gets a plain text column, while DevExpress draws and edits
            // the cell with that editor.
            switch (c.ColumnEdit) {
                case RepositoryItemCheckEdit _: return new DataGridViewCheckBoxColumn();
                case RepositoryItemPictureEdit _: return new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                case RepositoryItemImageComboBox ic:
                    return new DataGridViewComboBoxColumn { DataSource = ic.Items.ToList(), DisplayMember = "Description", ValueMember = "Value", DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                case RepositoryItemComboBox cb:
                    var combo = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    combo.Items.AddRange(cb.Items.Select(i => (object)Convert.ToString(i)).Distinct().ToArray());
                    return combo;
                case null when c.ColumnType == typeof(bool): return new DataGridViewCheckBoxColumn();
                default: return new DataGridViewTextBoxColumn();
            }
        }

        void ApplyViewOptions() {
            var view = View;
            RowHeadersVisible = view.OptionsView.ShowIndicator;
            ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
            MultiSelect = view.OptionsSelection.MultiSelect;
            ReadOnly = !view.OptionsBehavior.Editable || view.OptionsBehavior.ReadOnly;
            AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
            AutoSizeRowsMode = view.OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            // Hiding only the horizontal lines still draws both kinds of line in this stub, while
            // DevExpress would leave just the vertical ones.
            CellBorderStyle = view.OptionsView.ShowVerticalLines == DefaultBoolean.False
                ? (view.OptionsView.ShowHorizontalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleHorizontal)
                : DataGridViewCellBorderStyle.Single;
        }

        /// <summary>The view's rows changed: shows the new count and the focused row.</summary>
        internal void OnViewDataChanged() {
            if (mainView is ColumnView view) {
                syncing = true;
                if (View != null) ApplyViewOptions();
                RowCount = Columns.Count > 0 ? view.RowCount : 0;
                syncing = false;
                ShowFocusedRow();
                Invalidate();
            }
        }

        internal void ShowFocusedRow() {
            if (!(mainView is ColumnView view) || syncing || Columns.Count == 0) return;
            var h = view.FocusedRowHandle;
            if (h < 0 || h >= RowCount) return;
            if (CurrentCell?.RowIndex == h) return;
            syncing = true;
            try {
                var col = CurrentCell?.ColumnIndex ?? FirstDisplayedColumnIndex();
                CurrentCell = Rows[h].Cells[Math.Max(0, col)];
                lastFocusedRow = h;
            }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        int FirstDisplayedColumnIndex() => Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? 0;

        internal int[] GetSelectedRowHandles() {
            var handles = SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
            if (handles.Count == 0 && SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                handles = SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().ToList();
            if (handles.Count == 0 && mainView is ColumnView v && v.IsDataRow(v.FocusedRowHandle) && !MultiSelect) handles.Add(v.FocusedRowHandle);
            handles.Sort();
            return handles.ToArray();
        }

        internal void SetRowSelected(int rowHandle, bool selected) {
            if (rowHandle >= 0 && rowHandle < RowCount) Rows[rowHandle].Selected = selected;
        }

        internal void MakeRowVisible(int rowHandle) {
            if (rowHandle < 0 || rowHandle >= RowCount) return;
            if (rowHandle < FirstDisplayedScrollingRowIndex || rowHandle >= FirstDisplayedScrollingRowIndex + DisplayedRowCount(false))
                FirstDisplayedScrollingRowIndex = rowHandle;
        }

        GridColumn ColumnAt(int index) => index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null;

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) {
            base.OnCellValueNeeded(e);
            var c = ColumnAt(e.ColumnIndex);
            if (!(mainView is ColumnView view) || c == null) return;
            var value = view.GetRowCellValue(e.RowIndex, c);
            switch (Columns[e.ColumnIndex]) {
                case DataGridViewTextBoxColumn _: e.Value = view.GetDisplayText(c, value); break;
                case DataGridViewComboBoxColumn combo when combo.DataSource == null: e.Value = value == null || value is DBNull ? null : Convert.ToString(value); break;
                default: e.Value = value is DBNull ? null : value; break;
            }
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e) {
            base.OnCellValuePushed(e);
            var c = ColumnAt(e.ColumnIndex);
            if (mainView is ColumnView view && c != null) {
                var value = e.Value;
                var type = c.ColumnType;
                if (value != null && type != typeof(object) && !type.IsInstanceOfType(value)) {
                    try { value = Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { }
                }
                if (e.RowIndex == view.DataRowCount) view.AddNewRow(c, value);
                else view.SetRowCellValue(e.RowIndex, c, value);
            }
        }

        protected override void OnCurrentCellDirtyStateChanged(EventArgs e) {
            base.OnCurrentCellDirtyStateChanged(e);
            // A check box commits as soon as it is ticked in this stub; in DevExpress a check
            // edit's value is posted only when its cell editor closes, unless the code posts it
            // itself.
            if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) {
            base.OnCellFormatting(e);
            var c = ColumnAt(e.ColumnIndex);
            if (View == null || c == null || e.RowIndex < 0) return;
            var a = View.GetCellAppearance(e.RowIndex, c);
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) { e.CellStyle.ForeColor = a.ForeColor; e.CellStyle.SelectionForeColor = a.ForeColor; }
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            var font = a.GetFont(null);
            if (font != null) e.CellStyle.Font = font;
            if (a.Options.UseTextOptions)
                e.CellStyle.Alignment = a.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                    : a.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        protected override void OnCurrentCellChanged(EventArgs e) {
            base.OnCurrentCellChanged(e);
            if (syncing || Disposing || IsDisposed || !(mainView is ColumnView view)) return;
            var row = CurrentCell?.RowIndex ?? -1;
            var column = ColumnAt(CurrentCell?.ColumnIndex ?? -1);
            if (column != view.FocusedColumn) view.RaiseFocusedColumnChanged(view.FocusedColumn, column);
            if (row != lastFocusedRow) {
                lastFocusedRow = row;
                syncing = true;
                try { view.FocusedRowHandle = row >= 0 ? row : InvalidRowHandle; } finally { syncing = false; }
            }
        }

        protected override void OnSelectionChanged(EventArgs e) {
            base.OnSelectionChanged(e);
            if (!syncing && !Disposing && !IsDisposed) (mainView as ColumnView)?.RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, CurrentCell?.RowIndex ?? -1));
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) {
            base.OnColumnHeaderMouseClick(e);
            var c = ColumnAt(e.ColumnIndex);
            if (View == null || c == null || e.Button != MouseButtons.Left || !View.OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // Every header click leaves a single sort column in this stub; a Shift-click, which
            // adds a column to the existing sort in DevExpress, is treated like a plain click.
            View.SortInfo.Clear();
            View.SortInfo.Add(new GridColumnSortInfo(c, order));
            Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); mainView?.RaiseDoubleClick(e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); mainView?.RaiseClick(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); mainView?.RaiseGotFocus(e); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); mainView?.RaiseKeyDown(e); }

        protected override void OnMouseDown(MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                var hit = HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0 && hit.RowIndex < RowCount && !Rows[hit.RowIndex].Selected) {
                    ClearSelection();
                    CurrentCell = Rows[hit.RowIndex].Cells[Math.Max(0, hit.ColumnIndex)];
                }
            }
            // The view hears the press before the grid moves the focus or edits a cell.
            mainView?.RaiseMouseDown(e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            mainView?.RaiseMouseUp(e);
            if (e.Button == MouseButtons.Right) View?.RaisePopupMenuShowing(new PopupMenuShowingEventArgs(e.Location));
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) {
            e.ThrowException = false;
        }

    }

    public class ViewRepositoryCollection : Collection<BaseView> {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { if (!Contains(item)) base.InsertItem(index, item); }
    }
}
