/*
 * Dialog for editing a test variant preset: its name and category, plus an ordered list of value
 * combinations built from the project's test variants. The available grid shows every variant
 * value, grouped by variant, and lets the user check at most one value per variant. Add turns the
 * checked values into one combination row. Add All enumerates combinations across all variants,
 * within the project's warning and maximum settings. Assigned combinations sit in a DataTable
 * whose rows carry an action flag; removing a row only marks it Delete and hides it. Changes reach
 * the store only in FillControlsToItem, which runs on OK or when adding to a preset that has not
 * been stored yet. Initialize must supply the preset before Load, which fills the lists, copies
 * the preset into the controls and refreshes button states.
 */
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.ExtendedControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.TestUnitsAndCases.TestCaseVariants;
using SybeNix.Main.TestUnitsAndCases.TestVariants;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.AppVersion;
using TestVariantPreset = SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants.TestVariantPreset;

namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
    /// <summary>
    /// Edits a test variant preset and its value combinations.
    /// </summary>
    public class TestVariantPresetEditFormNew : Helper.Base.ExtendedFormBase
    {
        /// <summary>
        /// Label text captured at construction, containing the "{ItemCount}" placeholder; keeping
        /// the original lets updateItemCountLabel substitute a fresh count on every call.
        /// </summary>
        private readonly string _initialItemCountLabelText;

        /// <summary>
        /// Cache for maximumCartesianProduct; -1 means not yet computed.
        /// </summary>
        private int _maximumCartesianProduct;

        #region Private Fields

        /// <summary>
        /// Preset being edited, set by Initialize; FillItemToControls, FillControlsToItem and the
        /// add handlers assert it is non-null.
        /// </summary>
        private TestVariantPreset _preset;
        /// <summary>
        /// Re-entrancy guard for availableVariantsGridView_SelectionChanged, whose own SelectRow
        /// and UnselectRow calls raise SelectionChanged again.
        /// </summary>
        private bool _insideSelChanged;

        #endregion Private Fields
        /// <summary>
        /// While false, UpdateUI skips its button-state work; bulk add and move operations clear it
        /// so per-row events do not recompute the buttons repeatedly.
        /// </summary>
        private bool _updateUIEnabled;
        /// <summary>
        /// Lazily computes, once per form, a CartesianHelper result over the available rows. The
        /// value serves as the combination count in the Add All checks. It reads
        /// availableVariantsGridControl.DataSource, so it must not be read before
        /// InitiallyFillLists sets that list. The cache is never cleared, because the available
        /// list is not replaced afterwards.
        /// </summary>
        private int maximumCartesianProduct
        {
            get
            {
                if (_maximumCartesianProduct < 0)
                {
                    _maximumCartesianProduct = CartesianHelper.DoCalculateMaxCartesianProduct(((List<AvailableTestVariantPresetCombinationModel>)availableVariantsGridControl.DataSource).Select(t => (IAvailableVariantStuffModel)t).ToList());
                }

                return _maximumCartesianProduct;
            }
        }
        #region Constructors and Destructors


        public TestVariantPresetEditFormNew()
        {
            // Sets the -1 sentinel before anything can read maximumCartesianProduct.
            _maximumCartesianProduct = -1;
            _updateUIEnabled = true;
            InitializeComponent();
            if (this.DesignMode)
            {
                return;
            }

            // Read after InitializeComponent so the label already holds its resource text with the
            // placeholder.
            _initialItemCountLabelText = itemCountLabel.Text;
            availableVariantsGridView.UserCellPadding = XtraGridDimensions.UserCellPaddingNarrow;

        }

        #endregion Constructors and Destructors

        #region Public Methods and Operators

        /// <summary>
        /// Must be called before the form is shown; Load then fills the controls from this preset.
        /// </summary>
        public void Initialize(TestVariantPreset preset)
        {
            _preset = preset;
        }

        /// <summary>
        /// Recomputes the enabled state of every action button from the current form state.
        /// base.UpdateUI runs even while _updateUIEnabled is false; only this form's own logic is
        /// suppressed.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            if (!_updateUIEnabled)
            {
                return;
            }

            #region selectedCount

            int selectedCount = assignedVariantsGridView.GetSelectedDataRowCount();

            #endregion selectedCount

            // OK, and through it every editing button, requires both a category and a name that
            // are not blank after trimming.
            buttonOK.Enabled = !string.IsNullOrEmpty(categoryComboBox.Text.Trim()) &&
                        !string.IsNullOrEmpty(textBoxName.Text.Trim());
            buttonRemove.Enabled = buttonOK.Enabled && assignedVariantsGridView.SelectedRowsCount > 0;

            buttonRemoveAll.Enabled = buttonOK.Enabled &&
                               assignedVariantsGridView.DataRowCount > 0;
            // DataRowCount counts rows that passed CustomRowFilter, so rows marked Delete do not
            // count toward the limit.
            int maximumAmount = MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount;
            buttonAdd.Enabled = buttonOK.Enabled &&
                                assignedVariantsGridView.DataRowCount < maximumAmount;

            // Add All is also disabled when the combination count already reaches the limit. For
            // example, with a maximum of 100 and a count of 120, the button stays off even on an
            // empty list.
            buttonAddAll.Enabled = buttonOK.Enabled &&
                                   availableVariantsGridView.DataRowCount > 0 &&
                                   assignedVariantsGridView.DataRowCount < maximumAmount &&
                                   this.maximumCartesianProduct < maximumAmount;
            // Set Primary needs exactly one selected row whose value group exists and is not
            // already primary.
            if (assignedVariantsGridView.SelectedRowsCount == 1)
            {
                int id = assignedVariantsGridView.GetSelectedRows().First();
                var combi = AssignedTestVariantPresetCombinationHelper.GetModel((DataRow)((DataRowView)assignedVariantsGridView.GetRow(id)).Row);
                buttonSetPrimary.Enabled = combi.PresetValueGroup != null && !combi.PresetValueGroup.IsPrimary;
            }
            else
            {
                buttonSetPrimary.Enabled = false;
            }

            // Move Up needs a single selected row below the first; Move Down needs one above the
            // last row, RowCount-1.
            buttonMoveUp.Enabled = selectedCount == 1 &&
                                   assignedVariantsGridView.GetSelectedRows().First() > 0;
            buttonMoveDown.Enabled = selectedCount == 1 &&
                                     assignedVariantsGridView.GetSelectedRows().First() <
                                     assignedVariantsGridView.RowCount-1;
        }

        /// <summary>
        /// Loads category suggestions, the optional information tab and the list of available
        /// values. The available list becomes availableVariantsGridControl.DataSource, which
        /// maximumCartesianProduct, doAddAll and getItemAtIndex read back as a List.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            categoryComboBox.Properties.Items.AddRange(Array.ConvertAll(MainHost.Current.CurrentProject.TestVariantManager.GetAllDistinctTestVariantPresetCategoryNames().ToArray(),
            x => (object)x));
            // The property grid is bound only when the base-class check returns true.
            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(_preset, propertyGrid1);
            }

            // Flattens each variant into one row per value, repeating the variant title. For
            // example, variant A with values x and y yields rows (A, x) and (A, y). The designer
            // groups the grid by the Variant column.
            var testVariants = MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants();
            List<AvailableTestVariantPresetCombinationModel> items = new List<AvailableTestVariantPresetCombinationModel>();
            foreach (TestVariant testVariant in testVariants)
            {
                foreach (TestVariantValue value in testVariant.Values)
                {
                    items.Add(new AvailableTestVariantPresetCombinationModel()
                    {
                        Variant = testVariant.Title,
                        Value = value.Title,
                        RealVariant = testVariant,
                        RealVariantValue = value
                    });
                }
            }
            availableVariantsGridControl.DataSource = items;
        }

        /// <summary>
        /// Copies the preset's name, category and value groups into the controls. Each group
        /// becomes one DataTable row through AssignedTestVariantPresetCombinationHelper. Columns
        /// are prepared after the table is bound, because the grid only has columns once it has a
        /// data source.
        /// </summary>
        protected override void FillItemToControls()
        {
            #region Preconditions

            Debug.Assert(_preset != null);

            #endregion Preconditions

            base.FillItemToControls();

            categoryComboBox.Text = _preset.UICategoryName;
            textBoxName.Text = _preset.Name;

            DataTable table = AssignedTestVariantPresetCombinationHelper.MakeTable(_preset.PresetValueGroups.Select(t =>
                    new AssignedTestVariantPresetCombinationModel()
                     {
                         PresetValueGroup = t,
                         PresetValueCollection = t.PresetValues
                     }));
            assignedVariantsGridControl.DataSource = table;
            AssignedTestVariantPresetCombinationHelper.PrepareColumns(this.assignedVariantsGridView);
        }

        /// <summary>
        /// Writes the controls back to the preset and persists the assigned combinations. The
        /// preset is stored first so that new value groups can reference it. Rows marked Delete
        /// have their values and group deleted. Every other row gets a stored group, which is
        /// created if missing. It then has its order position set, and its existing stored values
        /// are deleted and rewritten from the row's value collection.
        /// </summary>
        protected override void FillControlsToItem()
        {
            #region Preconditions

            Debug.Assert(_preset != null);

            #endregion Preconditions

            base.FillControlsToItem();

            _preset.UICategoryName = categoryComboBox.Text;
            _preset.Name = textBoxName.Text;
            _preset.StoreIfEmpty();
            // Tracks whether any kept row's group is already primary, for the fallback after the
            // loop.
            bool anyIsPrimary = false;
            var table = (DataTable)assignedVariantsGridControl.DataSource;
            foreach (DataRow row in table.Rows)
            {
                var rowModel = AssignedTestVariantPresetCombinationHelper.GetModel(row);
                // Deleting skips all further processing, so a removed row never influences the
                // primary choice.
                if (AssignedTestVariantPresetCombinationHelper.GetAction(row) == ActionToDo.Delete)
                {
                    rowModel.PresetValueCollection?.ForEach(p => p.Delete());
                    rowModel.PresetValueGroup?.Delete();
                    continue;
                }

                if (rowModel.PresetValueGroup?.IsPrimary == true)
                {
                    anyIsPrimary = true;
                }

                // New combinations added in this session reach this branch when their group is
                // null or reports IsEmpty; a fresh group is created, tied to the preset and
                // stored.
                if (rowModel.PresetValueGroup == null || rowModel.PresetValueGroup.IsEmpty)
                {
                    TestVariantPresetValueGroup newPresetValueGroup =
                        MainHost.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPresetValueGroup();
                    newPresetValueGroup.Preset = _preset;
                    newPresetValueGroup.Store(null);
                    rowModel.PresetValueGroup = newPresetValueGroup;
                    foreach (var presetValue in rowModel.PresetValueCollection)
                    {
                        presetValue.TestVariantPresetValueGroup = newPresetValueGroup;
                        presetValue.Store(null);
                    }
                }

                if (rowModel.PresetValueCollection.Count >= 0)
                {

                    rowModel.PresetValueGroup.OrderPosition =
                        (int)AssignedTestVariantPresetCombinationHelper.GetOrderPosition(row);
                    rowModel.PresetValueGroup.Preset = _preset;
                    rowModel.PresetValueGroup.Store(null);
                    // Old stored values are deleted before the collection is written again, so
                    // reordered or changed rows do not keep stale values.
                    rowModel.PresetValueGroup.PresetValues.ForEach(v => v.Delete());
                    rowModel.PresetValueGroup.PresetValues.Clear();
                    foreach (var presetValue in rowModel.PresetValueCollection)
                    {
                        presetValue.TestVariantPresetValueGroup = rowModel.PresetValueGroup;
                        presetValue.Store(null);
                    }
                }
            }
            // Only rows not marked Delete count here. If none is primary, the group of the first
            // row not marked Delete is made primary and stored.
            if (!anyIsPrimary)
            {
                table = (DataTable)assignedVariantsGridControl.DataSource;
                // Finds the first kept row in table order, which is not necessarily the display
                // order after moves.
                var firstKeptRow = table.Rows.Cast<DataRow>().FirstOrDefault(r => AssignedTestVariantPresetCombinationHelper.GetAction(r) != ActionToDo.Delete);
                if (firstKeptRow != null)
                {
                    var firstRow = AssignedTestVariantPresetCombinationHelper.GetModel(firstKeptRow);
                    firstRow.PresetValueGroup.IsPrimary = true;
                    firstRow.PresetValueGroup.Store(null);
                }
            }
        }

        /// <summary>
        /// The order matters: the lists must be filled before FillItemToControls binds the assigned
        /// table, and both data sources must exist before UpdateUI reads them.
        /// </summary>
        private void testVariantEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            this.CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            textBoxName.Focus();
            UpdateUI();
            updateItemCountLabel();
        }

        /// <summary>
        /// Substitutes the visible row count into the label template, then refreshes the grid and
        /// button states. The count is read before RefreshData, so the remove handlers call this
        /// again after doRemove's own call.
        /// </summary>
        private void updateItemCountLabel()
        {
            itemCountLabel.Text =
                _initialItemCountLabelText.Replace("{ItemCount}",
                    assignedVariantsGridView.DataRowCount.ToString(CultureInfo.InvariantCulture));

            assignedVariantsGridView.RefreshData();
            UpdateUI();
        }
        private void testVariantEditForm_FormClosing(object sender,
            FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// buttonOK has DialogResult OK in the designer, so the dialog closes after this handler
        /// has written everything back; Cancel has no handler and writes nothing.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void categoryComboBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Adds one combination from the checked available rows; the selection handler keeps at
        /// most one checked row per variant.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            #region Preconditions
            Debug.Assert(_preset != null);
            #endregion Preconditions

            // An unstored preset is written out first, along with all current rows, so the new
            // combination has a stored preset to attach to. This happens even if the user later
            // cancels.
            if (_preset.IsEmpty)
            {
                FillControlsToItem(); //store preset!
                _preset.StoreIfEmpty();
            }
            // A false result means an identical combination is already present, and the user is
            // told it was not added.
            if (addOneItemCombination(availableVariantsGridView.GetSelectedRows().Select(i => availableVariantsGridView.GetRow(i)).Cast<AvailableTestVariantPresetCombinationModel>()))
            {
                updateItemCountLabel();
            }
            else
            {
                MyMessageBox.Show((new MyMessageBoxInformation()
                {
                    Owner = this,
                    Text = Properties.Resources.CombinationNotAdded,
                    Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Asterisk,
                }));
            }
        }
        /// <summary>
        /// Compares a candidate's value collection against every row not marked Delete, so a
        /// combination removed earlier in the session can be added again.
        /// </summary>
        private bool arePresetValuesPresent(AssignedTestVariantPresetCombinationModel model)
        {
            DataTable table = (DataTable)assignedVariantsGridControl.DataSource;
            return table
                        .Rows
                        .Cast<DataRow>()
                        .Where(p => AssignedTestVariantPresetCombinationHelper.GetAction(p) != ActionToDo.Delete)
                        .Select(AssignedTestVariantPresetCombinationHelper.GetModel)
                        .Any(p => model.PresetValueCollection.HasSameContent(p.PresetValueCollection));
        }
        /// <summary>
        /// Turns off UpdateUI for the bulk add; the finally block restores it and refreshes the
        /// label, even when doAddAll returns early or throws.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            #region Preconditions
            Debug.Assert(_preset != null);
            #endregion Preconditions

            if (_preset.IsEmpty)
            {
                FillControlsToItem(); //store preset!
                _preset.StoreIfEmpty();
            }

            _updateUIEnabled = false;
            try
            {
                doAddAll();
            }
            finally
            {
                _updateUIEnabled = true;
                updateItemCountLabel();
            }
        }

        /// <summary>
        /// Asks for confirmation above the warning threshold, then enumerates candidate
        /// combinations. It adds each one until the maximum row count is reached. Duplicates are
        /// dropped silently because the result of addOneItemCombination is ignored.
        /// </summary>
        private void doAddAll()
        {

            bool doIt;

            int numberOfCombinations = maximumCartesianProduct;
            if (numberOfCombinations >= MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddWarningThreshold)
            {
                // The default button is No, so pressing Enter cancels a large add.
                doIt = MyMessageBox.Show((new MyMessageBoxInformation()
                {
                    Owner = this,
                    Text = string.Format(Properties.Resources.ConfirmContinue,
                                numberOfCombinations),
                    Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2,
                }.SetButtonText(DialogResult.Yes, Properties.Resources.SR_Add)
                    .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel))) == DialogResult.Yes;
            }
            else
            {
                doIt = true;
            }
            if (!doIt)
            {
                return;
            }
            using (new WaitCursor(this))
            {
                var availables = ((List<AvailableTestVariantPresetCombinationModel>)availableVariantsGridControl.DataSource);
                // maxIndex is the largest number of values any single variant has. Concat with 0
                // keeps Max from throwing when there are no available rows.
                var maxIndex = availables.Select(a => a.Variant)
                    .Distinct()
                    .Select(group =>
                            availables
                                .Count(a => a.Variant == group))
                                    .Concat(new[] { 0 })
                    .Max();

                // The numbers 0..maxIndex are the choices per variant position. For example, with
                // A having 2 values and B having 3, the numbers are 0, 1, 2 and 3. The number 0
                // maps to index -1 in getItemAtIndex, which returns null, meaning "no value from
                // this variant".
                List<int> items = new List<int>();
                for (int i = 0; i <= maxIndex; i++)
                {
                    items.Add(i);
                }

                // The length requested from Chooser.Choose is the number of distinct variants, so
                // each resulting sequence has one number per variant position.
                var combinations = Chooser.Choose<int>(items.ToArray(), availables.Select(a => a.Variant).Distinct().Count()).ToList();

                // The empty combination is offered first; it is skipped as a duplicate if one is
                // already kept.
                addOneItemCombination(new List<AvailableTestVariantPresetCombinationModel>()); //Add an empty one.

                foreach (var combination in combinations)
                {
                    var res = combination.ToList();

                    var sourceItems = new List<AvailableTestVariantPresetCombinationModel>();
                    int groupIndex = 0;
                    // A number's position in the combination selects the variant group, and its
                    // value selects the value within that group. With variant A (2 values) and B
                    // (3 values), a combination starting [2, 0] picks A's second value and nothing
                    // from B. Numbers past a group's value count yield null and are dropped, so many
                    // combinations reduce to the same set.
                    foreach (var itemNumberPlusOne in res)
                    {
                        AvailableTestVariantPresetCombinationModel item = getItemAtIndex(groupIndex, itemNumberPlusOne - 1);
                        if (item != null)
                        {
                            sourceItems.Add(item);
                        }

                        groupIndex++;
                    }
                    // The limit is checked before each add, using the grid's current visible row
                    // count, and stops the whole loop with a warning once reached.
                    if (assignedVariantsGridView.DataRowCount >=
                                MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount)
                    {
                        MyMessageBox.Show((new MyMessageBoxInformation()
                        {
                            Owner = this,
                            Text = string.Format(Properties.Resources.MaxAdded,
                                                     MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount),
                            Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Warning,
                        }));
                        return;
                    }
                    addOneItemCombination(sourceItems);
                }
            }
        }

        /// <summary>
        /// Returns the item at itemIndex within the variant at groupIndex, or null when either
        /// index is out of range. Groups are numbered in the order variants first appear in the
        /// available list, which is the order InitiallyFillLists built, not the grid's sorted
        /// display. The group list is rebuilt on every call.
        /// </summary>
        private AvailableTestVariantPresetCombinationModel getItemAtIndex(int groupIndex, int itemIndex)
        {
            var availableVariants = (List<AvailableTestVariantPresetCombinationModel>)availableVariantsGridControl.DataSource;
            var availableVariantGroups = availableVariants
                .Select(a => a.Variant)
                .Distinct().ToList();
            if (groupIndex < 0 || groupIndex > availableVariantGroups.Count - 1)
            {
                return null;
            }

            var group = availableVariantGroups[groupIndex];

            var items = (availableVariants).Where(a => a.Variant == group)
                .ToList();
            if (itemIndex < 0 || itemIndex > items.Count - 1)
            {
                return null;
            }

            return items[itemIndex];
        }

        /// <summary>
        /// Builds new, not yet stored preset values and a value group for the given rows, then
        /// appends a table row marked Store. The row's order position is the current table row
        /// count, which includes rows marked Delete. A null argument adds nothing and still returns
        /// true. False is returned only when an identical combination is already kept.
        /// </summary>
        private bool addOneItemCombination(IEnumerable<AvailableTestVariantPresetCombinationModel> sourceItems)
        {
            if (sourceItems != null)
            {
                var presetValueCollection = new TestVariantPresetValueCollection();
                foreach (var sourceItem in sourceItems)
                {
                    TestVariantValue variantValue = sourceItem.RealVariantValue;
                    TestVariantPresetValue presetValue =
                        MainHost.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPresetValue();
                    presetValue.TestVariantValue = variantValue;

                    ((List<TestVariantPresetValue>)presetValueCollection).Add(presetValue);
                }

                var currentModel =
                    new AssignedTestVariantPresetCombinationModel()
                    {
                        PresetValueCollection = presetValueCollection,
                    };
                var presetValueGroup =
                MainHost.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPresetValueGroup();
                presetValueGroup.Preset = _preset;
                currentModel.PresetValueGroup = presetValueGroup;
                if (arePresetValuesPresent(currentModel))
                {
                    return false;
                }

                // Nothing is persisted here; FillControlsToItem stores the group and values when
                // OK is pressed.
                var table = (DataTable)assignedVariantsGridControl.DataSource;
                AssignedTestVariantPresetCombinationHelper.AddRow(table, currentModel, table.Rows.Count, ActionToDo.Store);

            }
            return true;
        }

        /// <summary>
        /// Only marks the selected rows for deletion; the rows are hidden by CustomRowFilter and
        /// deleted from the store in FillControlsToItem.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            #region Preconditions

            Debug.Assert(assignedVariantsGridView.SelectedRowsCount > 0);

            #endregion Preconditions

            doRemove(assignedVariantsGridView.GetSelectedRows());
            updateItemCountLabel();
        }

        /// <summary>
        /// Row handles 0..DataRowCount-1 cover every row currently visible, so rows already marked
        /// Delete are not revisited.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            var items = new List<int>();
            for (int i = 0; i < assignedVariantsGridView.DataRowCount; i++)
            {
                items.Add(i);
            }

            doRemove(items.ToArray());
            updateItemCountLabel();
        }

        /// <summary>
        /// Resolves all handles to DataRows before changing any action. Marking rows Delete hides
        /// them, which would shift handles if they were resolved one at a time.
        /// </summary>
        private void doRemove(int[] rowIDs)
        {
            var rows = new List<DataRow>();
            foreach (var index in rowIDs)
            {
                var dataRowView = (DataRowView)assignedVariantsGridView.GetRow(index);
                rows.Add(dataRowView.Row);
            }

            foreach (var row in rows)
            {
                AssignedTestCaseVariantCombinationHelper.SetAction(row, ActionToDo.Delete);
            }
            updateItemCountLabel();
        }
        /// <summary>
        /// Clears the primary flag on every visible row, then sets it on the selected row, marking
        /// each changed row Store. The change is only in memory until FillControlsToItem runs.
        /// </summary>
        private void buttonSetPrimary_Click(object sender, EventArgs e)
        {
            #region Precondittions

            Debug.Assert(assignedVariantsGridView.SelectedRowsCount == 1);

            #endregion Precondittions

            for (int i = 0; i < assignedVariantsGridView.DataRowCount; i++)
            {
                var dataRowView = (DataRowView)assignedVariantsGridView.GetRow(i);
                AssignedTestVariantPresetCombinationModel currentModel =
                    AssignedTestVariantPresetCombinationHelper.GetModel(dataRowView.Row);
                if (currentModel.PresetValueGroup.IsPrimary)
                {
                    currentModel.PresetValueGroup.IsPrimary = false;
                    AssignedTestVariantPresetCombinationHelper.SetAction(dataRowView.Row, ActionToDo.Store);
                }
            }

            int id = assignedVariantsGridView.GetSelectedRows().First();
            var row = (DataRowView)assignedVariantsGridView.GetRow(id);
            var firstModel = AssignedTestVariantPresetCombinationHelper.GetModel(row.Row);
            firstModel.PresetValueGroup.IsPrimary = true;
            AssignedTestVariantPresetCombinationHelper.SetAction(row.Row, ActionToDo.Store);
            UpdateUI();
        }
        private void TestVariantPresetEditFormNew_Shown(object sender, EventArgs e)
        {
            textBoxName.Focus();
        }

        /// <summary>
        /// Moves the single selected row up one place through XtraGridHelper. Every row handle it
        /// yields is marked Store. UpdateUI is suppressed during the move and run once afterwards.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            #region Preconditions

            Debug.Assert(this.assignedVariantsGridView.GetSelectedRows().Count() == 1);

            #endregion Preconditions

            _updateUIEnabled = false;
            try
            {
                int selectedId = this.assignedVariantsGridView.GetSelectedRows().First();
                MoreLinq.MoreEnumerable.ForEach(
                    XtraGridHelper.MoveItemUpByOne(assignedVariantsGridView, selectedId, MainHost.Current.ThreadPoolManager, null,
                        default(ZetaAsync.AsynchronousMode), AssignedTestVariantPresetCombinationHelper.MakeIOrderPositionFromRow),
                    markRowToStore);
            }
            finally
            {
                _updateUIEnabled = true;
            }
            UpdateUI();
        }
        /// <summary>
        /// Flags the row at the given grid handle with ActionToDo.Store.
        /// </summary>
        private void markRowToStore(int handle)
        {
            var element = (DataRowView)assignedVariantsGridView.GetRow(handle);
            AssignedTestVariantPresetCombinationHelper.SetAction(element.Row, ActionToDo.Store);
        }
        /// <summary>
        /// Mirror of buttonMoveUp_Click for moving one place down.
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            #region Preconditions

            Debug.Assert(this.assignedVariantsGridView.GetSelectedRows().Count() == 1);

            #endregion Preconditions

            _updateUIEnabled = false;
            try
            {
                int selectedId = this.assignedVariantsGridView.GetSelectedRows().First();
                MoreLinq.MoreEnumerable.ForEach(
                    XtraGridHelper.MoveItemDownByOne(assignedVariantsGridView, selectedId, MainHost.Current.ThreadPoolManager, null,
                        default(ZetaAsync.AsynchronousMode), AssignedTestVariantPresetCombinationHelper.MakeIOrderPositionFromRow),
                    markRowToStore);
            }
            finally
            {
                _updateUIEnabled = true;
            }
            UpdateUI();
        }

        private void assignedVariantsGridView_SelectionChanged(object sender,
            SelectionChangedEventArgs e)
        {
            UpdateUI();
        }

        private void assignedVariantsGridView_FocusedRowChanged(object sender,
            FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        private void availableVariantsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        

        /// <summary>
        /// Keeps at most one checked value per variant. When a row becomes selected, every other
        /// row of the same variant is unselected. For example, if A has x checked and y is then
        /// checked, x is unchecked. The handle checks skip group rows and out-of-range handles.
        /// </summary>
        private void availableVariantsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(_insideSelChanged)
            { 
                return;
            }
            _insideSelChanged = true;
            // Only a valid data row as ControllerRow triggers the exclusivity pass and UpdateUI.
            if (e.ControllerRow >= 0 && e.ControllerRow < this.availableVariantsGridView.DataRowCount && this.availableVariantsGridView.IsDataRow(e.ControllerRow))
            {
                Trace.TraceInformation($"[SelChanged] Action = {e.Action}, Controller Row = {e.ControllerRow}");
                if (this.availableVariantsGridView.IsRowSelected(e.ControllerRow) ||
                    e.Action == CollectionChangeAction.Add)
                {
                    var changedModel = (AvailableTestVariantPresetCombinationModel)this.availableVariantsGridView.GetRow(e.ControllerRow);
                    for (int i = 0; i < this.availableVariantsGridView.DataRowCount; i++)
                    {
                        var currentModel =
                            (AvailableTestVariantPresetCombinationModel)this.availableVariantsGridView.GetRow(i);
                        if (i != e.ControllerRow
                            && currentModel.Variant == changedModel.Variant)
                        {
                            this.availableVariantsGridView.UnselectRow(i);
                        }
                    }
                    // The changed row is selected again explicitly, so it stays checked after the
                    // same-variant rows are cleared.
                    this.availableVariantsGridView.SelectRow(e.ControllerRow);
                }

                UpdateUI();
            }
            _insideSelChanged = false;
        }

        /// <summary>
        /// Hides rows marked Delete unless the helper's ShowInternalGridItems switch is on. Setting
        /// e.Handled makes the grid use e.Visible instead of its own filter.
        /// </summary>
        private void assignedVariantsGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (AssignedTestVariantPresetCombinationHelper.ShowInternalGridItems)
            {
                return;
            }

            var row = (DataRowView)assignedVariantsGridView.DataController.GetListSourceRow(e.ListSourceRow);
            if (row == null)
            {
                return;
            }

            var actionToDo = AssignedTestVariantPresetCombinationHelper.GetAction(row.Row);
            e.Visible = actionToDo != ActionToDo.Delete;
            e.Handled = true;
        }

        /// <summary>
        /// Refuses every collapse, so each variant group stays expanded and all of its values
        /// remain visible for checking.
        /// </summary>
        private void availableVariantsGridView_GroupRowCollapsing(object sender, RowAllowEventArgs e)
        {
            e.Allow = false;
        }

        /// <summary>
        /// Draws the primary combination in bold; rows without a model or group keep the normal
        /// font.
        /// </summary>
        private void assignedVariantsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var row = (DataRowView)assignedVariantsGridView.GetRow(e.RowHandle);
            if (row == null)
            {
                return;
            }

            var model = AssignedTestVariantPresetCombinationHelper.GetModel(row.Row);
            if (model?.PresetValueGroup?.IsPrimary == true)
            {
                e.Appearance.Font = SkinHelper.StandardFontBold;
            }
        }

        #endregion Private Methods

        #region Designer

        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label11;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxName;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonAdd;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonAddAll;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemoveAll;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemove;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl itemCountLabel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSetPrimary;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid1;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit categoryComboBox;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl splitContainerControl1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveDown;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveUp;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl assignedVariantsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView assignedVariantsGridView;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl availableVariantsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView availableVariantsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn variantGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;

        /// <summary>
        /// Disposes the designer component container along with the form when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Notable settings: the available grid groups and sorts
        /// by variantGridColumn with checkbox selection. categoryComboBox's EditValueChanged is
        /// routed to categoryComboBox_TextChanged. buttonOK and buttonCancel carry the dialog
        /// results that close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestVariantPresetEditFormNew));
            this.splitContainerControl1 = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.assignedVariantsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.assignedVariantsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.buttonMoveDown = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonMoveUp = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSetPrimary = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.itemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.availableVariantsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.availableVariantsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.variantGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonAdd = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonAddAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemoveAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.categoryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid1 = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.splitContainerControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.assignedVariantsGridControl);
            this.splitContainerControl1.Panel1.Controls.Add(this.buttonMoveDown);
            this.splitContainerControl1.Panel1.Controls.Add(this.buttonMoveUp);
            this.splitContainerControl1.Panel1.Controls.Add(this.buttonSetPrimary);
            this.splitContainerControl1.Panel1.Controls.Add(this.itemCountLabel);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.availableVariantsGridControl);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonAdd);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonRemove);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonAddAll);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonRemoveAll);
            this.splitContainerControl1.Panel2.Controls.Add(this.label3);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            // 
            // assignedVariantsGridControl
            // 
            resources.ApplyResources(this.assignedVariantsGridControl, "assignedVariantsGridControl");
            this.assignedVariantsGridControl.MainView = this.assignedVariantsGridView;
            this.assignedVariantsGridControl.Name = "assignedVariantsGridControl";
            this.assignedVariantsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.assignedVariantsGridView});
            // 
            // assignedVariantsGridView
            // 
            resources.ApplyResources(this.assignedVariantsGridView, "assignedVariantsGridView");
            this.assignedVariantsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.assignedVariantsGridView.GridControl = this.assignedVariantsGridControl;
            this.assignedVariantsGridView.Name = "assignedVariantsGridView";
            this.assignedVariantsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.assignedVariantsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.assignedVariantsGridView.OptionsBehavior.Editable = false;
            this.assignedVariantsGridView.OptionsCustomization.AllowFilter = false;
            this.assignedVariantsGridView.OptionsCustomization.AllowGroup = false;
            this.assignedVariantsGridView.OptionsCustomization.AllowSort = false;
            this.assignedVariantsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.assignedVariantsGridView.OptionsMenu.EnableColumnMenu = false;
            this.assignedVariantsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.assignedVariantsGridView.OptionsSelection.MultiSelect = true;
            this.assignedVariantsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.assignedVariantsGridView.OptionsView.ShowGroupPanel = false;
            this.assignedVariantsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.assignedVariantsGridView.OptionsView.ShowIndicator = false;
            this.assignedVariantsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.assignedVariantsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.assignedVariantsGridView_RowCellStyle);
            this.assignedVariantsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assignedVariantsGridView_SelectionChanged);
            this.assignedVariantsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.assignedVariantsGridView_FocusedRowChanged);
            this.assignedVariantsGridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.assignedVariantsGridView_CustomRowFilter);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveDown.Appearance.Font")));
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.WantDrawFocusRectangle = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveUp.Appearance.Font")));
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.WantDrawFocusRectangle = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonSetPrimary
            // 
            resources.ApplyResources(this.buttonSetPrimary, "buttonSetPrimary");
            this.buttonSetPrimary.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSetPrimary.Appearance.Font")));
            this.buttonSetPrimary.Appearance.Options.UseFont = true;
            this.buttonSetPrimary.Name = "buttonSetPrimary";
            this.buttonSetPrimary.WantDrawFocusRectangle = true;
            this.buttonSetPrimary.Click += new System.EventHandler(this.buttonSetPrimary_Click);
            // 
            // itemCountLabel
            // 
            this.itemCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("itemCountLabel.Appearance.Font")));
            this.itemCountLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Name = "itemCountLabel";
            // 
            // availableVariantsGridControl
            // 
            resources.ApplyResources(this.availableVariantsGridControl, "availableVariantsGridControl");
            this.availableVariantsGridControl.MainView = this.availableVariantsGridView;
            this.availableVariantsGridControl.Name = "availableVariantsGridControl";
            this.availableVariantsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.availableVariantsGridView});
            // 
            // availableVariantsGridView
            // 
            this.availableVariantsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.variantGridColumn,
            this.valueGridColumn});
            resources.ApplyResources(this.availableVariantsGridView, "availableVariantsGridView");
            this.availableVariantsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.availableVariantsGridView.GridControl = this.availableVariantsGridControl;
            this.availableVariantsGridView.GroupCount = 1;
            this.availableVariantsGridView.Name = "availableVariantsGridView";
            this.availableVariantsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.availableVariantsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.availableVariantsGridView.OptionsBehavior.Editable = false;
            this.availableVariantsGridView.OptionsCustomization.AllowFilter = false;
            this.availableVariantsGridView.OptionsCustomization.AllowGroup = false;
            this.availableVariantsGridView.OptionsCustomization.AllowSort = false;
            this.availableVariantsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.availableVariantsGridView.OptionsMenu.EnableColumnMenu = false;
            this.availableVariantsGridView.OptionsSelection.CheckBoxSelectorColumnWidth = 32;
            this.availableVariantsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.availableVariantsGridView.OptionsSelection.MultiSelect = true;
            this.availableVariantsGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.availableVariantsGridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.availableVariantsGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.availableVariantsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.availableVariantsGridView.OptionsView.ShowColumnHeaders = false;
            this.availableVariantsGridView.OptionsView.ShowGroupPanel = false;
            this.availableVariantsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.availableVariantsGridView.OptionsView.ShowIndicator = false;
            this.availableVariantsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.availableVariantsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.variantGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.availableVariantsGridView.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.availableVariantsGridView_GroupRowCollapsing);
            this.availableVariantsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.availableVariantsGridView_SelectionChanged);
            this.availableVariantsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.availableVariantsGridView_FocusedRowChanged);
            // 
            // variantGridColumn
            // 
            resources.ApplyResources(this.variantGridColumn, "variantGridColumn");
            this.variantGridColumn.FieldName = "Variant";
            this.variantGridColumn.Name = "variantGridColumn";
            // 
            // valueGridColumn
            // 
            resources.ApplyResources(this.valueGridColumn, "valueGridColumn");
            this.valueGridColumn.FieldName = "Value";
            this.valueGridColumn.Name = "valueGridColumn";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAdd.Appearance.Font")));
            this.buttonAdd.Appearance.Options.UseFont = true;
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.WantDrawFocusRectangle = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemove.Appearance.Font")));
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Image")));
            this.buttonRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAddAll.Appearance.Font")));
            this.buttonAddAll.Appearance.Options.UseFont = true;
            this.buttonAddAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddAll.Image")));
            resources.ApplyResources(this.buttonAddAll, "buttonAddAll");
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.WantDrawFocusRectangle = true;
            this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
            // 
            // buttonRemoveAll
            // 
            resources.ApplyResources(this.buttonRemoveAll, "buttonRemoveAll");
            this.buttonRemoveAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemoveAll.Appearance.Font")));
            this.buttonRemoveAll.Appearance.Options.UseFont = true;
            this.buttonRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.Image")));
            this.buttonRemoveAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.WantDrawFocusRectangle = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label11
            // 
            this.label11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label11.Appearance.Font")));
            this.label11.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Bold = false;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxName.Properties.Appearance.Font")));
            this.textBoxName.Properties.Appearance.Options.UseFont = true;
            this.textBoxName.Properties.NullValuePrompt = resources.GetString("textBoxName.Properties.NullValuePrompt");
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.informationTabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.categoryComboBox);
            this.xtraTabPage1.Controls.Add(this.label11);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Controls.Add(this.textBoxName);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // categoryComboBox
            // 
            resources.ApplyResources(this.categoryComboBox, "categoryComboBox");
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("categoryComboBox.Properties.Appearance.Font")));
            this.categoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.categoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("categoryComboBox.Properties.Buttons"))))});
            this.categoryComboBox.Properties.DropDownRows = 20;
            this.categoryComboBox.Properties.NullValuePrompt = resources.GetString("categoryComboBox.Properties.NullValuePrompt");
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
            this.categoryComboBox.EditValueChanged += new System.EventHandler(this.categoryComboBox_TextChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // informationTabPage
            // 
            this.informationTabPage.Controls.Add(this.propertyGrid1);
            this.informationTabPage.Name = "informationTabPage";
            resources.ApplyResources(this.informationTabPage, "informationTabPage");
            // 
            // propertyGrid1
            // 
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid1.Appearance.Font")));
            this.propertyGrid1.Appearance.Options.UseFont = true;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.ShowCategories = true;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager;
            // 
            // buttonMenuImport
            // 
            resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
            this.buttonMenuImport.Id = 0;
            this.buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
            this.buttonMenuLink.Id = 1;
            this.buttonMenuLink.Name = "buttonMenuLink";
            // 
            // TestVariantPresetEditFormNew
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestVariantPresetEditFormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testVariantEditForm_FormClosing);
            this.Load += new System.EventHandler(this.testVariantEditForm_Load);
            this.Shown += new System.EventHandler(this.TestVariantPresetEditFormNew_Shown);
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel1.PerformLayout();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            this.splitContainerControl1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
