/*
 * Builds the editor columns of a DevExpress grid view from a quick style. It clears the view's
 * existing columns, keeps only fields whose main type is Step_Input, and hands each one to a
 * static adder chosen by the field's type, passing on the edit flag given at construction. The
 * data source generator applies the same Step_Input filter, so both work from the same set of
 * fields. Column headers are also hooked so they always draw in the normal state.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;

namespace SybeNix.Main.TestUnitsAndCases.TestCasesQuick
{
    internal sealed class TestCaseQuickGridColumnCreator
    {
        #region Constructors

        public TestCaseQuickGridColumnCreator(QuickStyle quickStyle, bool allowEdit)
        {
            _quickStyle = quickStyle;
            _allowEdit = allowEdit;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Columns come only from the quick style; the table argument is not read here.
        /// </summary>
        public void CreateColumns(DataTable table, GridView gridView)
        {
            gridView.Columns.Clear();
            // Field order follows the style's Fields order, which sets the left-to-right column
            // order.
            QuickStyleField[] fields = _quickStyle.Fields.Where(field => field.FieldMainType == QuickStyleFieldMainType.Step_Input).ToArray();
            foreach (QuickStyleField field in fields)
                createColumn(field, gridView);

            // Forcing every header to the Normal state keeps the hover or pressed look from being
            // drawn on headers.
            gridView.CustomDrawColumnHeader += (sender, args) => args.Info.State = DevExpress.Utils.Drawing.ObjectState.Normal;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// One adder is picked per field type, and each receives the edit flag stored at
        /// construction.
        /// </summary>
        private void createColumn(QuickStyleField field, ColumnView gridView)
        {
            switch (field.FieldType)
            {
                case QuickStyleFieldType.Text_Single:
                    QuickGridColumnRepositoryAdder.AddColumnTextBoxSingleLine(field, gridView, _allowEdit);
                    break;

                case QuickStyleFieldType.Number_Integer:
                    QuickGridColumnRepositoryAdder.AddColumnNumericIntegerUpDown(field, gridView, _allowEdit);
                    break;

                case QuickStyleFieldType.Text_Multi:
                    QuickGridColumnRepositoryAdder.AddColumnTextBoxMultiLine(field, gridView, _allowEdit);
                    break;

                case QuickStyleFieldType.Data_Date:
                    QuickGridColumnRepositoryAdder.AddColumnDatePicker(field, gridView, _allowEdit);
                    break;

                case QuickStyleFieldType.Boolean:
                    QuickGridColumnRepositoryAdder.AddColumnCheckBox(field, gridView, _allowEdit);
                    break;

                case QuickStyleFieldType.Text_SingleSuggest:
                    QuickGridColumnRepositoryAdder.AddColumnDropDownList(field, gridView, _allowEdit);
                    break;

                case QuickStyleFieldType.Text_EditableHyperlink:
                    QuickGridColumnRepositoryAdder.AddColumnEditableHyperLink(field, gridView, _allowEdit);
                    break;

                // Any field type without a case here stops column building with an exception, so a
                // new field type needs its own case before it can appear in the grid.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region Private fields

        private readonly QuickStyle _quickStyle;
        private readonly bool _allowEdit;

        #endregion
    }
}
