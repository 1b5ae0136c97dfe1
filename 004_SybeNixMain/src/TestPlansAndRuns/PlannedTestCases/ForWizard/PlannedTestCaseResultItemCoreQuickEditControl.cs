/*
 * Edits the result item of a quick planned test case step by step in a grid. The owner edit
 * control drives it through the interface, and NotifyCreated must come first, since quickStyle and
 * most handlers read _owner. NotifyInitiallyFillLists builds the grid columns.
 * NotifyFillItemToControls builds a DataTable of the planned rows with one extra column per result
 * field. Any cell edit sets TestResultChanged. NotifyFillControlsToItem commits a pending edit,
 * and NotifyStore writes the rows back and cumulates the item's result.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick.ForWizard;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard
{
    /// <summary>
    /// Editor of the result item of a quick planned test case: a grid with one row per step, the
    /// planned fields read-only and the result fields to fill in. Storing writes one result detail
    /// per step and gives the item the result the steps' results make together.
    /// </summary>
    public partial class PlannedTestCaseResultItemCoreQuickEditControl : ExtendedUserControlBase, IPlannedTestCaseResultItemEditControl
    {
        /// <summary>
        /// The hosting edit control, set once in NotifyCreated and the source of the item and
        /// read-only state.
        /// </summary>
        private PlannedTestCaseResultItemEditControl _owner;
        /// <summary>
        /// Grid data; null before filling and after NotifyClear, which the table checks in this
        /// class guard against.
        /// </summary>
        private DataTable _table;

        public PlannedTestCaseResultItemCoreQuickEditControl()
        {
            InitializeComponent();
        }

        Control IPlannedTestCaseResultItemEditControl.Self => this;

        bool IPlannedTestCaseResultItemEditControl.IsQuick => true;

        /// <summary>
        /// Set by any cell edit, cleared on core load and after a successful store.
        /// </summary>
        public bool TestResultChanged { get; private set; }

        /// <summary>
        /// True when at least one row has a non-empty value in any result column; DBNull converts
        /// to an empty string and so does not count, and no table means false.
        /// </summary>
        bool IPlannedTestCaseResultItemEditControl.HasTestResultSelected =>
            _table != null && _table.Rows.Cast<DataRow>().Any(row => resultColumns.Any(column =>
                !string.IsNullOrEmpty(Convert.ToString(row[column], System.Globalization.CultureInfo.InvariantCulture))));

        private QuickStyle quickStyle => _owner.PlannedTestCaseResultItem.PlannedTestCaseVariant.PlannedTestCase.QuickStyle;

        /// <summary>
        /// Result columns are found by the QuickStyleField stored in each column's extended
        /// properties; a column without one gives null and is left out.
        /// </summary>
        private DataColumn[] resultColumns => _table.Columns.Cast<DataColumn>()
            .Where(column => isResultField(column.ExtendedProperties[PlannedTestCasesQuickDataSourceGenerator.ExtendedColumnPropertyQuickStyleField] as QuickStyleField))
            .ToArray();

        /// <summary>
        /// Every style field counts as a result field except Internal and Step_Input ones, which
        /// belong to the planned side.
        /// </summary>
        private static bool isResultField(QuickStyleField field) =>
            field != null && field.FieldMainType != QuickStyleFieldMainType.Internal && field.FieldMainType != QuickStyleFieldMainType.Step_Input;

        void IPlannedTestCaseResultItemEditControl.NotifyCreated(PlannedTestCaseResultItemEditControl owner)
        {
            _owner = owner;
        }

        void IPlannedTestCaseResultItemEditControl.NotifyCoreLoad()
        {
            _owner.ShowPreview = true;
            TestResultChanged = false;
        }

        void IPlannedTestCaseResultItemEditControl.NotifyBeforeRemove()
        {
            // Unhooked so edits after removal no longer mark the result as changed.
            gridView.CellValueChanged -= gridView_CellValueChanged;
        }

        void IPlannedTestCaseResultItemEditControl.NotifyReadOnlyChanged()
        {
            gridView.OptionsBehavior.Editable = !_owner.IsReadOnly;
        }

        void IPlannedTestCaseResultItemEditControl.NotifyClear()
        {
            gridControl.DataSource = null;
            _table = null;
        }

        void IPlannedTestCaseResultItemEditControl.NotifyInitiallyFillLists()
        {
            new PlannedTestCaseResultItemQuickGridColumnCreator(quickStyle).CreateColumns(null, gridView);
        }

        /// <summary>
        /// The planned fields of each step, and for each result field what the step's result
        /// detail holds.
        /// </summary>
        void IPlannedTestCaseResultItemEditControl.NotifyFillItemToControls()
        {
            var style = quickStyle;
            _table = new PlannedTestCasesQuickDataSourceGenerator(style, _owner.PlannedTestCaseResultItem.PlannedTestCaseVariant.PlannedQuickRows).Generate();
            var fields = style.Fields.Where(isResultField).ToList();
            foreach (var field in fields)
            {
                // Each result column takes the field's .NET type and carries the field itself,
                // which is how resultColumns and HasTestResultSelected recognise it later.
                _table.Columns.Add(new DataColumn(field.Name, field.FieldType.NetType())
                {
                    Caption = field.Name,
                    ExtendedProperties = { { PlannedTestCasesQuickDataSourceGenerator.ExtendedColumnPropertyQuickStyleField, field } }
                });
            }

            var editing = new ConvertFormFormatInformation { Convert = true, IsDuringEditing = true };
            foreach (DataRow row in _table.Rows)
            {
                // The hidden column holds the planned row; a row without a detail result item
                // gives null cells, so ConvertValue receives null.
                var cells = ((PlannedTestCaseQuickRow)row[PlannedTestCasesQuickDataSourceGenerator.HiddenColumnName]).DetailResultItem?.Cells;
                foreach (var field in fields)
                {
                    row[field.Name] = field.ConvertValue(cells?.GetCellForStyleField(field)?.ValueRaw, editing);
                }
            }

            // Makes the loaded values the unchanged baseline, so only the user's edits count as
            // changes.
            _table.AcceptChanges();
            gridControl.DataSource = _table;
            gridView.OptionsBehavior.Editable = !_owner.IsReadOnly;
        }

        void IPlannedTestCaseResultItemEditControl.NotifyFillControlsToItem()
        {
            if (_table != null)
            {
                // Commits a cell still in edit into the table, so the last typed value is not lost
                // when storing.
                BindingContext[_table].EndCurrentEdit();
            }
        }

        /// <summary>
        /// Runs once the result item is stored: each step's result detail is written, then the
        /// item takes the result its steps make together.
        /// </summary>
        void IPlannedTestCaseResultItemEditControl.NotifyStore()
        {
            // With no rows nothing is written, and the item's result stays as it was.
            if (_table == null || _table.Rows.Count == 0)
            {
                return;
            }

            var item = _owner.PlannedTestCaseResultItem;
            var storer = new PlannedTestCaseResultItemQuickRowStorer(item.PlannedTestCaseVariant, item);
            // ToList stores every row right away and in table order; each row's index goes to the
            // storer along with its planned row.
            var details = _table.Rows.Cast<DataRow>()
                .Select((row, index) => storer.StoreRowToObject((PlannedTestCaseQuickRow)row[PlannedTestCasesQuickDataSourceGenerator.HiddenColumnName], row, index))
                .ToList();
            // The item's result is the cumulation of all step results in mode All, taken after
            // every detail is written.
            item.TestResult = TestResultCumulationInfo.Cumulate(item.Project, details.Select(detail => detail.TestResult), TestRunCumulationMode.All).TestResult;
            item.Store();
            // Resets the baseline so the stored values no longer count as edits.
            _table.AcceptChanges();
            TestResultChanged = false;
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            TestResultChanged = true;
        }
    }
}
