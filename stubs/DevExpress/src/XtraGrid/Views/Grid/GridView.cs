// Stand-in for DevExpress XtraGrid.Views.Grid: the table view of a grid, with its options, styling events and hit test.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid {
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public bool ShowFooter { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }

    public class GridOptionsBehavior {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
    }

    public class GridOptionsSelection {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
    }

    public class GridOptionsCustomization {
        public bool AllowGroup { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsDetail {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsMenu {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class OptionsLayoutGrid {
        public bool StoreAllOptions { get; set; }
    }

    public class GridView : ColumnView {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public Padding UserCellPadding { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public Collection<StyleFormatCondition> FormatConditions { get; } = new Collection<StyleFormatCondition>();

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event Data.CustomSummaryEventHandler CustomSummaryCalculate;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event InitNewRowEventHandler InitNewRow;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;

        /// <summary>The colours and font of a cell: row style, format conditions, then cell style.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column) {
            var appearance = new AppearanceObject();
            appearance.Assign(column.AppearanceCell);
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, appearance));
            foreach (var c in FormatConditions.Where(c => c.ApplyToRow || c.Column == column))
                if (c.Matches(GetRowCellValue(rowHandle, c.Column))) appearance.Assign(c.Appearance);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), appearance));
            return appearance;
        }

        internal override bool ShowsNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        internal override void RaiseInitNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));

        internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) => PopupMenuShowing?.Invoke(this, e);

        public bool IsCellSelect => OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect;
        public object GetGroupRowValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column);

        public GridHitInfo CalcHitInfo(System.Drawing.Point point) {
            var info = new GridHitInfo();
            var grid = GridControl;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            info.HitPoint = point;
            if (hit.RowIndex >= 0) {
                info.RowHandle = hit.RowIndex;
                info.InRow = true;
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            }
            if (hit.ColumnIndex >= 0) info.Column = grid.Columns[hit.ColumnIndex].Tag as GridColumn;
            info.InColumn = hit.Type == DataGridViewHitTestType.ColumnHeader;
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new System.Drawing.Point(x, y));

        /// <summary>Writes the visible columns and rows as tab-separated text.</summary>
        public void ExportToXls(string filePath, XlsExportOptions options) {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            using (var w = new StreamWriter(filePath)) {
                w.WriteLine(string.Join("\t", cols.Select(c => c.Caption)));
                for (int h = 0; h < DataRowCount; h++) w.WriteLine(string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c))));
            }
        }

        public void ExportToXls(string filePath) => ExportToXls(filePath, new XlsExportOptions());
    }
}
