/*
 * Builds DevExpress grid columns for quick-style fields, with one internal method for each kind of
 * field editor: single-line text, multi-line text, integer spinner, date, check box, drop-down
 * list and hyperlink. Each method creates a repository editor with a fresh GUID name and registers
 * it on the view's GridControl. It then adds an unbound column whose caption and FieldName are the
 * field's name, sizes it from the field's grid width settings and places it last in the visible
 * order. Sorting and filtering are turned off on every column except the date column. Text fields
 * that allow markdown but cannot be edited are routed to a private helper that shows them as
 * read-only HTML rich text.
 */
using System;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

namespace SybeNix.Main.TestUnitsAndCases.TestCasesQuick
{
    /// <summary>
    /// Holds no state, and each public entry point adds exactly one editor and one column to the
    /// given view, so calling a method twice for the same field produces two columns with the same
    /// FieldName.
    /// </summary>
    public static class QuickGridColumnRepositoryAdder
    {
        /// <summary>
        /// The canEdit flag ends up only in the column's AllowEdit option, so a read-only column
        /// still gets a full text editor unless the markdown branch below is taken.
        /// </summary>
        internal static void AddColumnTextBoxSingleLine(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // The condition reduces to "not editable and markdown allowed"; for example, canEdit
            // false with AllowMarkdown true goes to the HTML helper, while canEdit true or
            // AllowMarkdown false stays on the plain text editor.
            if (!(canEdit || !field.FieldInfo.AllowMarkdown))
            {
                addColumnRichTextForHtml(field, gridView, false);
                return;
            }

            // A new GUID string gives each repository item a distinct name, so repeated calls
            // never register two items under the same name in the grid's repository.
            RepositoryItemTextEdit item = new RepositoryItemTextEdit { Name = Guid.NewGuid().ToString() };
            // The item is added to the grid control's RepositoryItems collection before any column
            // points to it through ColumnEdit.
            gridView.GridControl.RepositoryItems.Add(item);
            GridColumn col = gridView.Columns.Add();
            col.Visible = true;
            // Setting UnboundType makes this an unbound string column, so its cell values are not
            // read from a data-source property named FieldName.
            col.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // The width has a lower limit of 75 pixels; a field width of 40 becomes 75, and 120
            // stays 120.
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 75);
            col.Caption = field.Name;
            col.FieldName = field.Name;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = item;
            // The new column is the last one in the collection, so Count minus one puts it at the
            // end; for example, the third column added gets visible index 2.
            col.VisibleIndex = gridView.Columns.Count - 1;
        }

        /// <summary>
        /// Both callers pass false for canEdit, so columns created here are never editable,
        /// whatever the caller's own flag was.
        /// </summary>
        private static void addColumnRichTextForHtml(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // The cell text is read as HTML, so markdown rendered to HTML shows with its
            // formatting, and no caret appears because the cell is read-only.
            RepositoryItemRichTextEdit richText = new RepositoryItemRichTextEdit
                                                      {
                                                          Name = Guid.NewGuid().ToString(),
                                                          ShowCaretInReadOnly = false,
                                                          DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html
                                                      };
            gridView.GridControl.RepositoryItems.Add(richText);
            GridColumn col = gridView.Columns.Add();
            col.Visible = true;
            col.UnboundType = DevExpress.Data.UnboundColumnType.String;
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 75);
            col.Caption = field.Name;
            col.FieldName = field.Name;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = richText;
            col.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnNumericIntegerUpDown(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // The direct cast requires FieldInfo to be the integer up-down provider; any other
            // provider type throws InvalidCastException here, before any editor or column is
            // added.
            QuickStyleFieldPropertyGridProviderGenericNumericIntegerUpDown spinInfo = (QuickStyleFieldPropertyGridProviderGenericNumericIntegerUpDown)field.FieldInfo;
            // The field's MinValue and MaxValue are copied onto the spinner, so the grid editor
            // keeps typed and spun values inside the same range as the field.
            RepositoryItemSpinEdit spinner = new RepositoryItemSpinEdit
                                                 {
                                                     Name = Guid.NewGuid().ToString(),
                                                     MinValue = spinInfo.MinValue,
                                                     MaxValue = spinInfo.MaxValue
                                                 };
            gridView.GridControl.RepositoryItems.Add(spinner);
            GridColumn col = gridView.Columns.Add();
            col.FieldName = field.Name;
            col.Caption = field.Name;
            // The 28-pixel minimum is narrower than for text columns, which fits short numbers; a
            // field width of 10 becomes 28.
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
            // The spin editor's column is typed Integer here; the editor's MinValue and
            // MaxValue bound the input, not the column type.
            col.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            col.Visible = true;
            // HasFixedWidthInGrids below assigns FixedWidth again, so the field setting is the
            // value that stays.
            col.OptionsColumn.FixedWidth = true;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = spinner;
            col.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnTextBoxMultiLine(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // Uses the same routing rule as the single-line method, so read-only markdown fields
            // look the same whether they are single-line or multi-line.
            if (!(canEdit || !field.FieldInfo.AllowMarkdown))
            {
                addColumnRichTextForHtml(field, gridView, false);
                return;
            }

            // The memo editor allows line breaks in the cell, and AutoHeight is turned on for it
            // in the same initializer.
            RepositoryItemMemoEdit item = new RepositoryItemMemoEdit { Name = Guid.NewGuid().ToString(), AutoHeight = true };
            gridView.GridControl.RepositoryItems.Add(item);
            GridColumn col = gridView.Columns.Add();
            col.Visible = true;
            col.UnboundType = DevExpress.Data.UnboundColumnType.String;
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 75);
            col.Caption = field.Name;
            col.FieldName = field.Name;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = item;
            col.VisibleIndex = gridView.Columns.Count - 1;
        }

        /// <summary>
        /// Unlike the other column kinds, no sort or filter options are changed here, so the grid's
        /// default sorting and filtering stay available on date columns.
        /// </summary>
        internal static void AddColumnDatePicker(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            RepositoryItemDateEdit item = new RepositoryItemDateEdit { Name = Guid.NewGuid().ToString() };
            gridView.GridControl.RepositoryItems.Add(item);
            GridColumn col = gridView.Columns.Add();
            col.VisibleIndex = int.MaxValue;
            col.FieldName = field.Name;
            col.Caption = field.Name;
            // The minimum width of 90 pixels leaves room for the date text and the drop-down
            // button; a field width of 60 becomes 90.
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 90);
            col.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            col.Visible = true;
            col.OptionsColumn.FixedWidth = true;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = item;
            col.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnCheckBox(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            RepositoryItemCheckEdit item = new RepositoryItemCheckEdit { Name = Guid.NewGuid().ToString() };
            gridView.GridControl.RepositoryItems.Add(item);
            // With AllowGrayed turned off, the check box has only checked and unchecked states,
            // with no third indeterminate state.
            item.AllowGrayed = false;
            GridColumn col = gridView.Columns.Add();
            col.FieldName = field.Name;
            col.Caption = field.Name;
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
            // The Boolean unbound type matches the two-state check editor that is set as
            // ColumnEdit below.
            col.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            col.Visible = true;
            col.OptionsColumn.FixedWidth = true;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = item;
            col.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnDropDownList(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // Test-result property fields skip the cast, so their FieldInfo does not need to be a
            // drop-down provider; every other field must have one, or the cast throws.
            QuickStyleFieldPropertyGridProviderGenericDropDownList dropDownInfo =
                field.FieldMainType == QuickStyleFieldMainType.MainTestResultProperty
                    ? null
                    : (QuickStyleFieldPropertyGridProviderGenericDropDownList)field.FieldInfo;
            // Typing is allowed only when a provider exists and marks its text as enterable, so
            // test-result columns and non-enterable lists let the user pick only from the items.
            RepositoryItemComboBox dropDown = new RepositoryItemComboBox
                                                  {
                                                             TextEditStyle = dropDownInfo == null || !dropDownInfo.TextEnterable
                                                                                 ? DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor
                                                                                 : DevExpress.XtraEditors.Controls.TextEditStyles.Standard
                                                  };
            gridView.GridControl.RepositoryItems.Add(dropDown);
            GridColumn col = gridView.Columns.Add();
            col.FieldName = field.Name;
            col.Caption = field.Name;
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 90);
            col.UnboundType = DevExpress.Data.UnboundColumnType.String;
            col.Visible = true;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = dropDown;
            col.VisibleIndex = gridView.Columns.Count - 1;
            // The list items are filled after the column is configured; this is possible because
            // the column refers to the same combo box instance that is being filled.
            if (field.FieldMainType == QuickStyleFieldMainType.MainTestResultProperty)
            {
                // The choices are the titles of all test results known to the project's run
                // manager at the time the column is built, so results added later do not appear in
                // this column.
                TestResultCollection testResults = field.Project.TestRunManager.GetAllTestResults();
                // The empty entry comes first, which lets the user pick no test result at all.
                dropDown.Items.Add(string.Empty);
                foreach (TestResult tr in testResults)
                {
                    dropDown.Items.Add(tr.TitleIntelligent);
                }
            }
            else
            {
                if (dropDownInfo != null)
                {
                    // The DropDownItems are converted to an object array because the combo box's
                    // AddRange expects objects, and their order is kept.
                    dropDown.Items.AddRange(dropDownInfo.DropDownItems.Cast<object>().ToArray());
                }
            }
        }

        internal static void AddColumnEditableHyperLink(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // The Standard text style lets the user type and change the link text directly in the
            // cell.
            RepositoryItemHyperLinkEdit item =
                new RepositoryItemHyperLinkEdit
                    {
                        Name = Guid.NewGuid().ToString(),
                        TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard
                    };
            gridView.GridControl.RepositoryItems.Add(item);
            // Setting Handled to true stops the editor's default link opening, so clicking the
            // link only shows its text for editing.
            item.OpenLink += (sender, e) =>
            {
                // dummy handler to not jump to the link target
                e.Handled = true;
            };
            GridColumn col = gridView.Columns.Add();
            col.FieldName = field.Name;
            col.Caption = field.Name;
            // Hyperlink columns use the same 75-pixel minimum width as the text columns; a field
            // width of 50 becomes 75.
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 75);
            col.UnboundType = DevExpress.Data.UnboundColumnType.String;
            col.Visible = true;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            col.OptionsColumn.AllowEdit = canEdit;
            col.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            col.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            col.ColumnEdit = item;
            col.VisibleIndex = gridView.Columns.Count - 1;
        }
    }
}
