/*
 * Builds the column set of a DevExpress grid view from a Quick style's fields for the result-entry
 * wizard. CreateColumns empties the view and adds one editable column for each non-Internal field
 * and one read-only column for each Internal field. The style's ResultColumnsComeFirst flag
 * decides which of the two groups is added first. createColumn turns each field into a column,
 * picking an editor from the field type through QuickGridColumnRepositoryAdder. A header-drawing
 * handler is then attached so that headers are always drawn in their normal state.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Main.TestUnitsAndCases.TestCasesQuick;
namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick.ForWizard {
    internal sealed class PlannedTestCaseResultItemQuickGridColumnCreator {
        /// <summary>
        /// Supplies both the field list and the column-order flag, and both are read again on every
        /// CreateColumns call.
        /// </summary>
        private readonly QuickStyle _quickStyle;

        public PlannedTestCaseResultItemQuickGridColumnCreator(QuickStyle quickStyle) {
            _quickStyle = quickStyle;
        }

        public void CreateColumns(DataTable table, GridView gridView) {
            // Clearing first means a repeated call rebuilds the layout instead of adding to the
            // previous columns.
            gridView.Columns.Clear();
            // When the flag is set, the editable non-Internal columns come before the read-only
            // Internal ones; otherwise the order is reversed.
            if (_quickStyle.AdvancedSettings.ResultColumnsComeFirst) {
                createLeftColumns(gridView);
                createRightColumns(gridView);
            } else {
                createRightColumns(gridView);
                createLeftColumns(gridView);
            }
            gridView.CustomDrawColumnHeader += (sender, args) => {
                // Kein Highlighting des Spaltenheaders
                args.Info.State = DevExpress.Utils.Drawing.ObjectState.Normal;
            };
        }

        private void createLeftColumns(ColumnView gridView) {
            // Every field whose main type isn't Internal becomes an editable column, in the
            // style's field order.
            foreach (var field in _quickStyle.Fields.Where(field => field.FieldMainType != QuickStyleFieldMainType.Internal)) {
                createColumn(field, gridView, true);
            }
        }

        private void createRightColumns(ColumnView gridView) {
            // Internal fields are shown read-only because canEdit is false.
            foreach (var field in _quickStyle.Fields.Where(field => field.FieldMainType == QuickStyleFieldMainType.Internal)) {
                createColumn(field, gridView, false);
            }
        }

        /// <summary>
        /// Maps one field to one grid column. Any field type without a case here throws
        /// ArgumentOutOfRangeException, so a new field type needs its own case.
        /// </summary>
        private static void createColumn(QuickStyleField field, ColumnView gridView, bool canEdit) {
            switch (field.FieldType) {
                // Yes/no switchers ignore canEdit and are always editable. The main type picks the
                // editor: a check box for ExpectedResult and a drop-down for Result, and any other
                // main type throws.
                case QuickStyleFieldType.YesNoSwitcher:
                    switch (field.FieldMainType) {
                        case QuickStyleFieldMainType.ExpectedResult:
                            QuickGridColumnRepositoryAdder.AddColumnCheckBox(field, gridView, true);
                            break;
                        case QuickStyleFieldMainType.Result:
                            QuickGridColumnRepositoryAdder.AddColumnDropDownList(field, gridView, true);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case QuickStyleFieldType.TextSingle:
                    QuickGridColumnRepositoryAdder.AddColumnTextBoxSingleLine(field, gridView, canEdit);
                    break;
                case QuickStyleFieldType.NumberInteger:
                    QuickGridColumnRepositoryAdder.AddColumnNumericIntegerUpDown(field, gridView, canEdit);
                    break;
                case QuickStyleFieldType.TextMulti:
                    QuickGridColumnRepositoryAdder.AddColumnTextBoxMultiLine(field, gridView, canEdit);
                    break;
                case QuickStyleFieldType.DateSelector:
                    QuickGridColumnRepositoryAdder.AddColumnDatePicker(field, gridView, canEdit);
                    break;
                case QuickStyleFieldType.EnumeratedOneSelectCheckBoxes:
                    QuickGridColumnRepositoryAdder.AddColumnCheckBox(field, gridView, canEdit);
                    break;
                case QuickStyleFieldType.EnumeratedOneSelectDropDown:
                    QuickGridColumnRepositoryAdder.AddColumnDropDownList(field, gridView, canEdit);
                    break;
                case QuickStyleFieldType.EditableHyperlink:
                    QuickGridColumnRepositoryAdder.AddColumnEditableHyperLink(field, gridView, canEdit);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
