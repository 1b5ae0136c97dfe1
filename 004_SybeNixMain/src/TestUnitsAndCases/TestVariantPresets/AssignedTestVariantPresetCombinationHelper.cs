/*
 * Turns a preset's assigned combinations into the DataTable behind a grid, and reads and writes
 * that table's internal cells. MakeTable creates one text column per test variant of the current
 * project, each tagged with its TestVariant, plus three hidden typed columns: the model, a double
 * order position and an ActionToDo. UpdateRow fills every column of a row and writes the name of
 * the combination's value for each variant. PrepareColumns hides the internal columns and sorts
 * the grid by position. OPHelper wraps a row as IOrderPosition, so reordering code can change a
 * row's position and mark the row with Store.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Data;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using MoreLinq;
using SybeNix.Main.AppHost;
using SybeNix.Main.TestUnitsAndCases.TestCaseVariants;
using ZetaAsync;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;

namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
    /// <summary>
    /// Flat row for the available-values grid of a preset: the string properties are what is
    /// shown, the Real properties keep the objects behind them.
    /// </summary>
    public sealed class AvailableTestVariantPresetCombinationModel : IAvailableVariantStuffModel
    {
        public TestVariant RealVariant { get; set; }
        public TestVariantValue RealVariantValue { get; set; }

        public string Variant { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// One assigned combination of a preset: its value group and the values it holds.
    /// </summary>
    public sealed class AssignedTestVariantPresetCombinationModel
    {
        public TestVariantPresetValueGroup PresetValueGroup { get; set; }
        public TestVariantPresetValueCollection PresetValueCollection { get; set; }
    }

    /// <summary>
    /// The table of the assigned-combinations grid of a preset: one column per test variant with
    /// the value of the row's combination, and hidden columns for the model, order and action.
    /// </summary>
    public static class AssignedTestVariantPresetCombinationHelper
    {
        /// <summary>
        /// These names must differ from every variant title, because all columns share one table
        /// and UpdateRow and isInternalColumn tell the columns apart only by name.
        /// </summary>
        private const string ModelColumnName = "__model";
        internal const string OrderPositionColumnName = "__orderPosition";
        private const string ActionColumnName = "__action";

        /// <summary>
        /// Key under which each variant column keeps its TestVariant; UpdateRow casts it back to
        /// find that variant's value.
        /// </summary>
        private const string ExtendedColumnPropertyTestVariant = "__testVariant";

        /// <summary>
        /// Always false, so PrepareColumns hides all three internal columns.
        /// </summary>
        public static bool ShowInternalGridItems
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// An unset cell holds DBNull.Value, not null, so it falls through to the last return and
        /// gives Nothing; an int is cast to the enum as it stands.
        /// </summary>
        public static ActionToDo GetAction(DataRow row)
        {
            var raw = row[ActionColumnName];

            if (raw == null)
            {
                return ActionToDo.Nothing;
            }

            if (raw is ActionToDo)
            {
                return (ActionToDo)raw;
            }
            
            if (raw is int)
            {
                return (ActionToDo)(int)raw;
            }

            return ActionToDo.Nothing;
        }

        /// <summary>
        /// Any value that is not a double, DBNull included, reads as 0.
        /// </summary>
        public static double GetOrderPosition(DataRow row)
        {
            var raw = row[OrderPositionColumnName];

            if (raw == null)
            {
                return 0;
            }

            if (raw is double)
            {
                return (double)raw;
            }

            return 0;
        }

        public static void SetOrderPosition(DataRow row, double orderPosition)
        {
            row[OrderPositionColumnName] = orderPosition;
        }

        public static void SetAction(DataRow row, ActionToDo action)
        {
            row[ActionColumnName] = action;
        }

        public static AssignedTestVariantPresetCombinationModel GetModel(DataRow row)
        {
            var raw = row[ModelColumnName];
            var model = raw as AssignedTestVariantPresetCombinationModel;
            return model;
        }

        public static void SetModel(DataRow row, AssignedTestVariantPresetCombinationModel model)
        {
            row[ModelColumnName] = model;
        }

        /// <summary>
        /// The variant columns follow the project's variants at the time of the call. A table built
        /// earlier does not get columns for variants added later.
        /// </summary>
        public static DataTable MakeTable(this IEnumerable<AssignedTestVariantPresetCombinationModel> combinations)
        {
            DataTable table = new DataTable("AssignedCombinations");

            // A DataTable's column names are unique regardless of case, so the variant titles must
            // differ in more than case.
            foreach (var variant in MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants())
            {
                var column = new DataColumn(variant.Title);
                column.Caption = variant.Title;
                column.ExtendedProperties[ExtendedColumnPropertyTestVariant] = variant;
                table.Columns.Add(column);
            }

            {
                var modelColumn = new DataColumn(ModelColumnName, typeof(AssignedTestVariantPresetCombinationModel));
                modelColumn.ExtendedProperties[ExtendedColumnPropertyTestVariant] = null;
                table.Columns.Add(modelColumn);
            }

            {
                var orderPositionColumn = new DataColumn(OrderPositionColumnName, typeof(double));
                orderPositionColumn.ExtendedProperties[ExtendedColumnPropertyTestVariant] = null;
                table.Columns.Add(orderPositionColumn);
            }

            {
                var actionColumn = new DataColumn(ActionColumnName, typeof(ActionToDo));
                actionColumn.ExtendedProperties[ExtendedColumnPropertyTestVariant] = null;
                table.Columns.Add(actionColumn);
            }

            // Index pairs each combination with its zero-based position, so three combinations get
            // positions 0, 1 and 2, all with action Nothing.
            combinations.Index().ForEach(c => AddRow(table, c.Value, c.Key, ActionToDo.Nothing));
            
            return table;
        }
        public static void AddRow(DataTable table, AssignedTestVariantPresetCombinationModel combination, double orderPosition, ActionToDo action)
        {
            var row = table.NewRow();
            table.Rows.Add(row);
            UpdateRow(row, combination, orderPosition, action);
        }
        /// <summary>
        /// Overwrites every cell of the row. For a variant column it takes the first value in the
        /// combination whose TestVariantID equals that variant's ID. With variants A and B and a
        /// combination holding only a value of A, column A gets that value's name and column B gets
        /// "–".
        /// </summary>
        public static void UpdateRow(DataRow row, AssignedTestVariantPresetCombinationModel combination, double orderPosition, ActionToDo action)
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
                    // Every column that is not internal is taken as a variant column, so its
                    // extended property must hold a TestVariant.
                    var variant = (TestVariant)column.ExtendedProperties[ExtendedColumnPropertyTestVariant];

                    var valueByVariant = combination.PresetValueCollection.FirstOrDefault(c =>
                    {
                        return c.TestVariantValue.TestVariantID == variant.ID;
                    });

                    row[column] = valueByVariant == null
                        ? "–"
                        : valueByVariant.TestVariantValue.Name;
                }
            }
        }

        /// <summary>
        /// For a grid bound to this table, FieldName is the DataColumn name.
        /// </summary>
        private static bool isInternalColumn(DevExpress.XtraGrid.Columns.GridColumn column)
        {
            var id = column.FieldName;

            return
                id == ModelColumnName ||
                id == OrderPositionColumnName ||
                id == ActionColumnName;
        }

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

                // Sorting on this column shows the rows in position order, whatever their order in
                // the table.
                if (column.FieldName == OrderPositionColumnName)
                {
                    column.SortIndex = 0;
                    column.SortOrder = ColumnSortOrder.Ascending;
                }
            }
        }

        /// <summary>
        /// The row object must be a DataRowView, which is what the grid gives for rows bound to a
        /// DataTable; any other type throws InvalidCastException.
        /// </summary>
        public static IOrderPosition MakeIOrderPositionFromRow(object rowObject)
        {
            return new OPHelper(((DataRowView)rowObject).Row);
        }

        private sealed class OPHelper : IOrderPosition
        {
            private readonly DataRow _row;

            public OPHelper(DataRow row)
            {
                _row = row;
            }
            void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
            {
                // The store information is not used. Storing only marks the row with Store, and
                // whatever reads the action column must then handle the row.
                SetAction(_row, ActionToDo.Store);
            }

            int IOrderPosition.OrderPosition
            {
                get
                {
                    // The position is kept as a double, and this cast truncates it, so 2.7 reads
                    // as 2.
                    return (int)GetOrderPosition(_row);
                }
                set
                {
                    SetOrderPosition(_row, value);
                }
            }
        }
    }
}
