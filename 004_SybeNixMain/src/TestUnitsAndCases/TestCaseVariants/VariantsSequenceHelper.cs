/*
 * Builds a grid DataTable for a sequence of TestCaseVariant objects, using the same layout as the
 * assigned-combination table. It has one text column per project test variant, showing that
 * variant's value name, plus hidden model, order position and action columns. MakeTable creates
 * the columns, then adds rows in input order, using each item's index as its order position and
 * Nothing as its action. PrepareColumns hides the internal columns on the bound grid and sorts by
 * order position. Outside this class, GetModel is the only way to read a row back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using SybeNix.Main.AppHost;
using SybeNix.Main.TestUnitsAndCases.TestVariantPresets;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using DevExpress.Data;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using MoreLinq;

namespace SybeNix.Main.TestUnitsAndCases.TestCaseVariants
{
    public static class VariantsSequenceHelper
    {
        /// <summary>
        /// These names match those in AssignedTestCaseVariantCombinationHelper, but they are
        /// separate private copies, so changing one set does not change the other.
        /// </summary>
        private const string ModelColumnName = "__model";
        private const string OrderPositionColumnName = "__orderPosition";
        private const string ActionColumnName = "__action";

        /// <summary>
        /// Variant columns store a TestVariant under this key, not a TestCaseVariant; internal
        /// columns store null.
        /// </summary>
        private const string ExtendedColumnPropertyTestCaseVariant = "__TestCaseVariant";

        /// <summary>
        /// Constant false, so PrepareColumns always hides the internal columns.
        /// </summary>
        private static bool ShowInternalGridItems
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the model cell is DBNull or not a TestCaseVariant.
        /// </summary>
        public static TestCaseVariant GetModel(DataRow row)
        {
            var raw = row[ModelColumnName];
            var model = raw as TestCaseVariant;
            return model;
        }

        public static DataTable MakeTable(this IEnumerable<TestCaseVariant> combinations)
        {
            DataTable table = new DataTable("VariantsSequence");

            foreach (var variant in MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants())
            {
                var column = new DataColumn(variant.Title);
                column.Caption = variant.Title;
                column.ExtendedProperties[ExtendedColumnPropertyTestCaseVariant] = variant;
                table.Columns.Add(column);
            }

            {
                // The model column is typed TestCaseVariant so that the whole object stays in the
                // row for GetModel.
                var orderPositionColumn = new DataColumn(ModelColumnName, typeof(TestCaseVariant));
                orderPositionColumn.ExtendedProperties[ExtendedColumnPropertyTestCaseVariant] = null;
                table.Columns.Add(orderPositionColumn);
            }

            {
                var orderPositionColumn = new DataColumn(OrderPositionColumnName, typeof(double));
                orderPositionColumn.ExtendedProperties[ExtendedColumnPropertyTestCaseVariant] = null;
                table.Columns.Add(orderPositionColumn);
            }

            {
                var actionColumn = new DataColumn(ActionColumnName, typeof(ActionToDo));
                actionColumn.ExtendedProperties[ExtendedColumnPropertyTestCaseVariant] = null;
                table.Columns.Add(actionColumn);
            }

            // Four items get order positions 0 through 3, which keeps them in input order after
            // the ascending sort.
            combinations.Index().ForEach(c => AddRow(table, c.Value, c.Key, ActionToDo.Nothing));

            return table;
        }

        private static void AddRow(DataTable table, TestCaseVariant combination, double orderPosition, ActionToDo action)
        {
            var row = table.NewRow();
            table.Rows.Add(row);
            updateRow(row, combination, orderPosition, action);
        }

        /// <summary>
        /// Overwrites every cell. Internal columns receive the arguments, and each variant column
        /// receives the name of the matching value from TestCaseVariantValues.
        /// </summary>
        private static void updateRow(DataRow row, TestCaseVariant combination, double orderPosition, ActionToDo action)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                if (column.ColumnName == ModelColumnName)
                {
                    row[column] = combination;
                }
                else if (column.ColumnName == OrderPositionColumnName)
                {
                    row[column] = orderPosition;
                }
                else if (column.ColumnName == ActionColumnName)
                {
                    row[column] = action;
                }
                else
                {
                    // Every non-internal column comes from MakeTable and carries its TestVariant
                    // under this key.
                    var variant = (TestVariant)column.ExtendedProperties[ExtendedColumnPropertyTestCaseVariant];

                    // The first value whose TestVariantID equals the column's variant ID wins.
                    var valueByVariant = combination.TestCaseVariantValues.FirstOrDefault(c =>
                    {
                        return c.TestVariantValue.TestVariantID == variant.ID;
                    });

                    // A TestCaseVariant with no value for this column's variant shows a dash.
                    row[column] = valueByVariant == null
                        ? "–"
                        : valueByVariant.TestVariantValue.Name;
                }
            }
        }

        private static bool isInternalColumn(DevExpress.XtraGrid.Columns.GridColumn column)
        {
            var id = column.FieldName;

            return
                id == ModelColumnName ||
                id == OrderPositionColumnName ||
                id == ActionColumnName;
        }

        /// <summary>
        /// Expects a grid view bound to a table from MakeTable, because it matches columns by
        /// FieldName against the internal column names.
        /// </summary>
        public static void PrepareColumns(MyGridView gridView)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView.Columns)
            {
                if (ShowInternalGridItems == false)
                {
                    if (isInternalColumn(column))
                    {
                        column.Visible = false;
                    }
                }

                if (column.FieldName == OrderPositionColumnName)
                {
                    // Sorting ascending on the order position column shows rows in their original
                    // sequence.
                    column.SortIndex = 0;
                    column.SortOrder = ColumnSortOrder.Ascending;
                }
            }
        }
    }
}
