/*
 * A dialog edits a test variant preset: its category, its name and a list of value groups, where
 * each group combines values taken from different test variants. On Load, saved window state is
 * restored, the available values are listed under one group per test variant, the assigned list
 * gets one column per variant, and the preset's existing groups are loaded as rows. Add and Add
 * All build new rows from the available values, while Remove, Remove All and Set Primary change
 * only the rows and their tags. OK writes everything back through FillControlsToItem. Each
 * assigned row's Tag holds the group together with its value collection, and this tag is the
 * shared state that adding, removing, setting the primary row and saving all read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomSplitContainer;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.LegacyUi;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.TestUnitsAndCases.TestVariants
{
    /// <summary>
    /// Each of the UpdateUI, InitiallyFillLists, FillItemToControls and FillControlsToItem
    /// overrides calls the base implementation before doing its own work.
    /// </summary>
    public class TestVariantPresetEditForm : ExtendedFormBase
    {
        #region Fields (5)

        /// <summary>
        /// Holds the label's designer text with its "{ItemCount}" placeholder, captured once so
        /// that updateItemCountLabel can substitute a fresh count each time. It is not captured in
        /// design mode.
        /// </summary>
        private readonly string _initialItemCountLabelText;
        /// <summary>
        /// Marks the primary row. It is assigned in InitiallyFillLists, so rows built before that
        /// method runs cannot use it.
        /// </summary>
        private Font _boldFont;
        /// <summary>
        /// The preset being edited. Initialize must set it before Load, because FillItemToControls
        /// and the add handlers dereference it.
        /// </summary>
        private TestVariantPreset _preset;
        /// <summary>
        /// Restores the normal look of rows whose primary flag is cleared in
        /// buttonSetPrimary_Click.
        /// </summary>
        private Font _regularFont;
        private IContainer components;

        #endregion Fields

        #region Constructors (1)

        public TestVariantPresetEditForm()
        {
            // -1 means "not yet computed", so the maximumCartesianProduct getter calculates the
            // value on its first read.
            _maximumCartesianProduct = -1;
            // UpdateUI does its work by default; buttonAddAll_Click switches this off only while a
            // bulk add runs.
            _updateUIEnabled = true;

            InitializeComponent();

            if (!DesignMode)
            {
                // Kept as a template because itemCountLabel.Text is overwritten by
                // updateItemCountLabel.
                _initialItemCountLabelText = itemCountLabel.Text;
            }
        }

        #endregion Constructors

        #region Properties (2)

        private int _maximumCartesianProduct;
        private bool _updateUIEnabled;

        /// <summary>
        /// Calculated once from the groups of availableVariantsListView and then cached for the
        /// life of the form. The groups present at the first read therefore decide the value.
        /// </summary>
        private int maximumCartesianProduct
        {
            get
            {
                if (_maximumCartesianProduct < 0)
                {
                    _maximumCartesianProduct = DoCalculateMaxCartesianProduct(availableVariantsListView.Groups);
                }
                return _maximumCartesianProduct;
            }
        }

        #endregion Properties

        #region Methods (56)

        // Public Methods (2) 

        public void Initialize(TestVariantPreset variant)
        {
            // Only the reference is stored. The controls are filled later, during Load.
            _preset = variant;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // This check is skipped during Add All, so enablement is not recomputed for every row
            // that gets added.
            if (_updateUIEnabled)
            {
                // OK needs a category and a name that are not blank; trimming makes
                // whitespace-only text count as empty. The buttons below depend on OK's state, so
                // this assignment has to come first.
                buttonOK.Enabled =
                    !String.IsNullOrEmpty(categoryComboBox.Text.Trim()) &&
                    !String.IsNullOrEmpty(textBoxName.Text.Trim());

                buttonRemove.Enabled = buttonOK.Enabled && assignedVariantsListView.SelectedItems.Count > 0;
                buttonRemoveAll.Enabled = buttonOK.Enabled && assignedVariantsListView.Items.Count > 0;
                // Add stays available only while the row count is below the project's maximum. For
                // example, with a maximum of 100 and 100 rows, Add is disabled.
                buttonAdd.Enabled = buttonOK.Enabled &&
                                    (assignedVariantsListView.Items.Count <
                                     MainHost.Current.CurrentProject.Settings
                                         .TestVariantCombinationsAddMaximumAmount);

                // Add All also needs available values and a cached combination estimate that is
                // below the same maximum.
                buttonAddAll.Enabled =
                    buttonOK.Enabled &&
                    availableVariantsListView.Items.Count > 0 &&
                    (assignedVariantsListView.Items.Count <
                     MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount) &&
                    (maximumCartesianProduct <
                     MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount);

                // The cast relies on every assigned row's Tag being the group/collection tuple, as
                // set by FillItemToControls and addOneItemCombination. Exactly one selected row is
                // needed, and it must not already be primary.
                buttonSetPrimary.Enabled = assignedVariantsListView.SelectedItems.Count == 1 &&
                                           !((MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>)
                                               assignedVariantsListView.SelectedItems[0].Tag).Item1.IsPrimary;
            }
        }
        // Protected Methods (4) 

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            _boldFont = SkinHelper.StandardFontBold;
            _regularFont = SkinHelper.StandardFont;

            // Existing category names become drop-down suggestions. They are converted to object[]
            // because AddRange takes objects.
            categoryComboBox.Properties.Items.AddRange(
                Array.ConvertAll(
                    MainHost.Current.CurrentProject.TestVariantManager.GetAllDistinctTestVariantPresetCategoryNames()
                        .ToArray(),
                    x => ((object)x)));

            // The property grid is bound only when CheckHideInformationTabPage returns true.
            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(_preset, propertyGrid1);
            }

            var testVariants = MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants();

            // Every value of every variant becomes one checkable row, grouped under its variant's
            // Name.
            foreach (var testVariant in testVariants)
            {
                foreach (var testVariantValue in testVariant.Values)
                {
                    addTestVariantValueToList(testVariantValue);
                }
            }

            // The designer column is replaced by one column per variant, headed with the variant's
            // Title. ColumnTypes receives one string entry per column so that the two arrays stay
            // the same length.
            assignedVariantsListView.Columns.Clear();

            var types = new List<Type>();
            foreach (var testVariant in testVariants)
            {
                var column = new ColumnHeader
                {
                    Text = testVariant.Title
                };
                assignedVariantsListView.Columns.Add(column);
                types.Add(typeof(string));
            }

            assignedVariantsListView.ColumnTypes = types.ToArray();
        }

        /// <summary>
        /// Builds the item before adding it, so it already has its text, group and tag when the
        /// list receives it.
        /// </summary>
        private void addTestVariantValueToList(TestVariantValue value)
        {
            var item = new ListViewItem();
            updateTestVariantValueInList(availableVariantsListView, item, value);
            availableVariantsListView.Items.Add(item);
        }

        /// <summary>
        /// Makes sure sub-item 0 exists before its text is set. The group is found, or created, by
        /// the variant's Name, with an empty name when the value has no variant. The Tag is the
        /// TestVariantValue that addOneItemCombination reads back.
        /// </summary>
        private static void updateTestVariantValueInList(
            ListView listView,
            ListViewItem item,
            TestVariantValue testVariantValue)
        {
            while (item.SubItems.Count < 1)
            {
                item.SubItems.Add(string.Empty);
            }

            var testVariant = testVariantValue.TestVariant;
            item.SubItems[0].Text = testVariantValue.Name;
            item.Group = FindListViewGroupByName(listView, testVariant == null ? string.Empty : testVariant.Name);
            item.Tag = testVariantValue;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            categoryComboBox.Text = _preset.UICategoryName;
            textBoxName.Text = _preset.Name;

            // One row is built per stored group. Cells start as "-" for variants the group leaves
            // out. For example, with three variants and a group holding only a value of the
            // second, the row shows "-", that value's name, "-". An empty group instead shows the
            // primary test case variant name in the first cell and blanks elsewhere.
            foreach (var group in _preset.PresetValueGroups)
            {
                var presetValues = group.PresetValues;
                var item = new ListViewItem();
                while (item.SubItems.Count < assignedVariantsListView.Columns.Count)
                {
                    item.SubItems.Add(presetValues.Count <= 0 ? string.Empty : "-");
                }
                item.SubItems[0].Text = presetValues.Count <= 0 ? MainHost.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName() : "-";

                foreach (var presetValue in presetValues)
                {
                    var testVariant = presetValue.TestVariantValue.TestVariant;
                    var testVariantName = testVariant == null ? string.Empty : testVariant.Title;
                    // The column is located by the variant's Title, which has to match a header
                    // created in InitiallyFillLists.
                    var column = FindColumnWithText(assignedVariantsListView, testVariantName);
                    item.SubItems[column.Index].Text = presetValue.TestVariantValue.Name;
                }

                if (group.IsPrimary)
                {
                    item.Font = _boldFont;
                }
                // The tuple keeps the stored group and its values together so that the save and
                // primary logic can reach them from the row.
                item.Tag = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>)new MyTuple
                    <TestVariantPresetValueGroup, TestVariantPresetValueCollection>(group, presetValues);
                assignedVariantsListView.Items.Add(item);
            }
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Header fields are written first and StoreIfEmpty runs before the value groups, so
            // the groups have a stored preset to attach to.
            _preset.UICategoryName = categoryComboBox.Text;
            _preset.Name = textBoxName.Text;
            _preset.StoreIfEmpty();
            // Existing groups are removed and then rebuilt from the current rows. On each row's
            // group, ResetID is called and the group is re-linked to this preset before Store.
            _preset.RemoveAllValueGroups();

            var primaryCreated = false;
            foreach (ListViewItem itemAsListViewItem in assignedVariantsListView.Items)
            {
                var itemAsTuple = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>)
                    itemAsListViewItem.Tag;
                itemAsTuple.Item1.ResetID();
                itemAsTuple.Item1.Preset = _preset;
                itemAsTuple.Item1.Store();

                if (itemAsTuple.Item1.IsPrimary)
                {
                    primaryCreated = true;
                }

                // Values are stored after their group, each pointing to that group.
                foreach (var presetValue in itemAsTuple.Item2)
                {
                    presetValue.TestVariantPresetValueGroup = itemAsTuple.Item1;
                    presetValue.Store();
                }
            }

            // When no row is marked primary, the first row is made primary. A saved preset with
            // rows therefore always has a primary group. No rows leaves none.
            if (!primaryCreated && assignedVariantsListView.Items.Count > 0)
            {
                var firstItem =
                    (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>)
                    assignedVariantsListView.Items[0].Tag;
                firstItem.Item1.IsPrimary = true;
                firstItem.Item1.Store();
            }
        }

        #region Event handler

        /// <summary>
        /// Order matters here: the available column type is set before the lists are filled, the
        /// lists and columns must exist before FillItemToControls places values into columns, and
        /// sizing, focus and enablement come last.
        /// </summary>
        private void testVariantEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();

            availableVariantsListView.ColumnTypes = (new[] { typeof(string) });

            InitiallyFillLists();
            FillItemToControls();

            // The resize handlers are called directly so the column widths fit once, before any
            // real size change happens.
            availableVariantsListView_SizeChanged(null, null);
            attributesListView_SizeChanged(null, null);

            textBoxName.Focus();
            UpdateUI();
            updateItemCountLabel();
        }

        /// <summary>
        /// The count is formatted with the invariant culture. UpdateUI follows because Add, Remove
        /// and Remove All depend on the row count.
        /// </summary>
        private void updateItemCountLabel()
        {
            itemCountLabel.Text = _initialItemCountLabelText.Replace("{ItemCount}",
                assignedVariantsListView.Items.Count.ToString(CultureInfo.InvariantCulture));
            UpdateUI();
        }

        private void testVariantEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only writes back. The designer's DialogResult.OK on this button closes the dialog.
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

        private void attributesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Columns get equal shares of the width: with 3 variant columns, each receives 1/3.
        /// </summary>
        private void attributesListView_SizeChanged(object sender, EventArgs e)
        {
            var items = new List<double>();
            foreach (ColumnHeader column in assignedVariantsListView.Columns)
            {
                items.Add(1.0 / assignedVariantsListView.Columns.Count);
            }
            FormHelper.ResizeListViewColumns(assignedVariantsListView, items.ToArray());
        }

        private void attributesListView_DoubleClick(object sender, EventArgs e)
        {
            // Enablement is refreshed first, so the double-click removes rows only when Remove
            // would currently be allowed.
            UpdateUI();

            if (buttonRemove.Enabled)
            {
                buttonRemove.PerformClick();
            }
        }

        private void sortingListViewControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void availableVariantsListView_SizeChanged(object sender, EventArgs e)
        {
            // The single column is given 0.99 of the width.
            FormHelper.ResizeListViewColumns(availableVariantsListView, new[] { 0.99 });
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A preset that has not been stored yet is written and stored first, so the new groups
            // have a preset behind them.
            if (_preset.IsEmpty)
            {
                FillControlsToItem();
                _preset.StoreIfEmpty();
            }

            // The checked values form one combination. Because checking is exclusive within a
            // group, the combination holds at most one value per variant. No checked items yields
            // an empty group. A false result means an identical row already exists, which leads to
            // the message below.
            if (addOneItemCombination(makeList(availableVariantsListView.CheckedItems)))
            {
                this.updateItemCountLabel();
                return;
            }

            var info = new MyMessageBoxInformation
            {
                Owner = this,
                Text = Properties.Resources.
                    SR_TestVariantPresetEditForm_buttonAddClick_CombinationWillNotBeAdded,
                Caption = "SybeNix Management",
                Buttons = MessageBoxButtons.OK,
                Icon = MessageBoxIcon.Asterisk
            };
            MyMessageBox.Show(info);
        }

        /// <summary>
        /// Copies the checked items into a separate list before the assigned list is changed.
        /// </summary>
        private static IEnumerable<ListViewItem> makeList(ListView.CheckedListViewItemCollection items)
        {
            return items.Cast<ListViewItem>().ToList();
        }

        /// <summary>
        /// Compares the candidate's values with every existing row through HasSameContent and
        /// reports true at the first match.
        /// </summary>
        private bool arePresetValuesPresent(TestVariantPresetValueCollection presetValues)
        {
            foreach (ListViewItem item in assignedVariantsListView.Items)
            {
                var tag = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>)item.Tag;
                if (presetValues.HasSameContent(tag.Item2))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Exact, case-sensitive text match. Returns null when no header matches.
        /// </summary>
        internal static ColumnHeader FindColumnWithText(ListView listView, string text)
        {
            return listView.Columns.Cast<ColumnHeader>().FirstOrDefault(column => column.Text == text);
        }

        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            if (_preset.IsEmpty)
            {
                FillControlsToItem();
                _preset.StoreIfEmpty();
            }

            // Redraw is paused and UpdateUI is suppressed during the bulk add. The finally block
            // turns UpdateUI back on and refreshes the label and buttons even if doAddAll throws.
            using (new TemporaryRedrawPauser(assignedVariantsListView))
            {
                _updateUIEnabled = false;
                try
                {
                    doAddAll();
                }
                finally
                {
                    _updateUIEnabled = true;
                    this.updateItemCountLabel();
                }
            }
        }

        /// <summary>
        /// Estimates how many rows Add All could create: single groups, every pair, the product of
        /// all groups when there are more than two, each product leaving one group out when there
        /// are more than three, plus one for the empty combination. For example, sizes [2,3,4] give
        /// 9 + (6+8+12) + 24 + 1 = 60.
        /// </summary>
        internal static int DoCalculateMaxCartesianProduct(ListViewGroupCollection groups)
        {
            var arr = new List<int>();
            var sum = 0;

            // Einzelne Gruppen
            foreach (ListViewGroup group in groups)
            {
                var singleCount = group.Items.Count;
                arr.Add(singleCount);
                sum += singleCount;
            }

            // Zweierkombinationen
            for (var i = 0; i < arr.Count; i++)
            {
                var combinationCount = 0;
                for (var j = arr.Count - 1; j > i; j--)
                {
                    // For group i, adds its product with every later group, so each pair is
                    // counted once.
                    combinationCount += arr[i]*arr[j];
                }

                sum += combinationCount;
            }

            // Dreierkombination
            if (arr.Count > 2)
            {
                // The product over every group, which is the number of combinations that take one
                // value from each.
                var combinationCount = arr.Aggregate(1, (current, t) => current * t);
                sum += combinationCount;
            }

            // Vierer-Kombinationen
            if (arr.Count > 3)
            {
                // i is the index of the group left out of the product.
                var i = 0;
                foreach (var x in arr)
                {
                    var combinationCount = 1;
                    for (var j = 0; j < arr.Count; j++)
                    {
                        if (j != i)
                        {
                            combinationCount *= arr[j];
                        }
                    }

                    sum += combinationCount;

                    i++;
                }
            }

            return sum + 1;
        }

        private void doAddAll()
        {
            // Reads the cached estimate, which was computed from the groups present at its first
            // read.
            int maxCartesianProductCount = maximumCartesianProduct;
            bool doAddSpecialClear;
            // Reaching the warning threshold asks for confirmation, with No as the default button.
            // Below the threshold, the add goes ahead without asking.
            if (maxCartesianProductCount >= MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddWarningThreshold)
            {
                var info = new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = string.Format(Properties.Resources.SR_TestVariantPresetEditForm_doAddAll_Continue, maxCartesianProductCount),
                    Caption = "SybeNix Management",
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }.SetButtonText(DialogResult.Yes, Properties.Resources.SR_Add).
                    SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel);

                doAddSpecialClear = ((MyMessageBox.Show(info)) == DialogResult.Yes);
            }
            else
            {
                doAddSpecialClear = true;
            }

            if (doAddSpecialClear)
            {
                using (new WaitCursor(this))
                {
                    // The extra 0 keeps Max from failing when there are no groups. Index 0 later
                    // stands for "leave this group out".
                    int max = availableVariantsListView.Groups.Cast<ListViewGroup>().Select(group=>group.Items.Count).Concat(new[] { 0 }).Max();
                    var arr = new List<int>();
                    for (var i = 0; i <= max; i++)
                    {
                        arr.Add(i);
                    }
                    // Each combination produced here is read as one number per group position,
                    // taken from 0..max.
                    var choose = Chooser.Choose(arr.ToArray(), availableVariantsListView.Groups.Count);
                    // The empty combination is added first. If an identical row exists,
                    // addOneItemCombination rejects it.
                    addOneItemCombination(new List<ListViewItem>());
                    foreach (IEnumerable<int> combination in choose)
                    {
                        var temp = new List<ListViewItem>();
                        var groupIndex = 0;
                        // Position gives the group and value-1 gives the item. For example, [0,2]
                        // skips group 0 and takes item 1 of group 1. A 0, or an index past a
                        // smaller group's size, returns null, and that group is skipped.
                        foreach (var itemIndex in combination)
                        {
                            var item = getItemAtIndex(groupIndex, itemIndex-1);
                            if (item != null)
                            {
                                temp.Add(item);
                            }
                            groupIndex++;
                        }

                        // The maximum is checked before each add. Once it is reached, a message is
                        // shown and the loop ends. Duplicates are rejected by
                        // addOneItemCombination and do not count towards the maximum.
                        if (assignedVariantsListView.Items.Count >= MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount)
                        {
                            var info = new MyMessageBoxInformation
                            {
                                Owner = this,
                                Text = string.Format(Properties.Resources.SR_TestVariantPresetEditForm_doAddAll_Added, MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount),
                                Caption = "SybeNix Management",
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Exclamation
                            };
                            MyMessageBox.Show(info);
                            return;
                        }

                        addOneItemCombination(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for any group or item index out of range, including -1. doAddAll relies on
        /// this to skip groups.
        /// </summary>
        private ListViewItem getItemAtIndex(int groupIndex, int itemIndex)
        {
            if (groupIndex < 0 || groupIndex > availableVariantsListView.Groups.Count-1)
            {
                return null;
            }
            if (itemIndex < 0 || itemIndex > availableVariantsListView.Groups[groupIndex].Items.Count-1)
            {
                return null;
            }
            return availableVariantsListView.Groups[groupIndex].Items[itemIndex];
        }

        /// <summary>
        /// Returns false only when an identical row already exists. A null input adds nothing and
        /// still returns true. On success the new row is built like a loaded row, its tag holds a
        /// new group from the manager, and the row is selected.
        /// </summary>
        private bool addOneItemCombination(IEnumerable<ListViewItem> sourceItems)
        {
            if (sourceItems != null)
            {
                var presetValues = new MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>(
                    MainHost.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPresetValueGroup(),
                    new TestVariantPresetValueCollection());

                foreach (var presetValuesListViewItem in sourceItems)
                {
                    var testVariantValue = (TestVariantValue) presetValuesListViewItem.Tag;
                    var tpv = MainHost.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPresetValue();
                    tpv.TestVariantValue = testVariantValue;
                    presetValues.Item2.Add(tpv);
                }

                // The duplicate check runs before any row is created, so a rejected combination
                // leaves the list unchanged.
                if (arePresetValuesPresent(presetValues.Item2))
                {
                    return false;
                }

                var item = new ListViewItem();
                while (item.SubItems.Count < assignedVariantsListView.Columns.Count)
                {
                    item.SubItems.Add(presetValues.Item2.Count <= 0 ? string.Empty : "-");
                }
                item.SubItems[0].Text = presetValues.Item2.Count <= 0 ? MainHost.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName() : "-";
                foreach (TestVariantPresetValue presetValue in presetValues.Item2)
                {
                    var testVariant = presetValue.TestVariantValue.TestVariant;
                    var testVariantName = testVariant == null ? string.Empty : testVariant.Title;
                    var column = FindColumnWithText(assignedVariantsListView, testVariantName);
                    item.SubItems[column.Index].Text = presetValue.TestVariantValue.Name;
                }

                if (presetValues.Item1.IsPrimary)
                {
                    item.Font = _boldFont;
                }
                item.Tag = presetValues;

                assignedVariantsListView.Items.Add(item);
                ExtendedListViewControl.SafeSelectSingleItem(item);
            }

            return true;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Removal affects only the list and the row tags. Stored data changes only on OK, when
            // FillControlsToItem replaces every group.
            using (new TemporaryRedrawPauser(assignedVariantsListView))
            {
                foreach (ListViewItem item in assignedVariantsListView.SelectedItems)
                {
                    item.Remove();
                }
            }
            updateItemCountLabel();
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // No confirmation is asked. As with Remove, the stored groups change only on OK.
            assignedVariantsListView.Items.Clear();
            updateItemCountLabel();
        }

        private void availableVariantsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            UpdateUI();

            // Checking an item unchecks the other items in its group, so at most one value per
            // variant is checked. Unchecking raises this event again with Checked false, which
            // ends the cascade.
            if (e.Item.Checked)
            {
                foreach (ListViewItem item in e.Item.Group.Items)
                {
                    if (item.Checked && item.Index != e.Item.Index)
                    {
                        item.Checked = false;
                    }
                }
            }
        }

        private void availableVariantsListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            UpdateUI();
        }

        private void buttonSetPrimary_Click(object sender, EventArgs e)
        {
            // Every primary flag is cleared first, then only the selected row is set, so at most
            // one row is primary. The flags live in the tags until OK stores them.
            using (new TemporaryRedrawPauser(assignedVariantsListView))
            {
                foreach (ListViewItem item in assignedVariantsListView.Items)
                {
                    var tag = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>)item.Tag;
                    if (tag.Item1.IsPrimary)
                    {
                        item.Font = _regularFont;
                        tag.Item1.IsPrimary = false;
                    }
                }

                var itemToSetPrimary = assignedVariantsListView.SelectedItems[0];

                ((MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>)
                    itemToSetPrimary.Tag).Item1.IsPrimary = true;
                itemToSetPrimary.Font = _boldFont;
            }

            UpdateUI();
        }

        #endregion Event handler

        private void TestVariantPresetEditForm_Shown(object sender, EventArgs e)
        {
            // Focus is set again here because Load runs before the form is visible.
            textBoxName.Focus();
        }

        /// <summary>
        /// Headers are compared ordinally. A missing group is created and added to the list, so
        /// callers always get back a group of that list.
        /// </summary>
        internal static ListViewGroup FindListViewGroupByName(ListView listView, string name)
        {
            foreach (ListViewGroup group in listView.Groups)
            {
                if (string.CompareOrdinal(group.Header, name) == 0)
                {
                    return group;
                }
            }

            var g = new ListViewGroup
            {
                Header = name
            };
            listView.Groups.Add(g);
            return g;
        }

        /// <summary>
        /// Releases the designer container and the components it owns, such as the image list and
        /// the bar manager.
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
        /// Builds the layout from resources and wires the handlers. The category box's
        /// EditValueChanged is routed to categoryComboBox_TextChanged. OK and Cancel carry dialog
        /// results and are the form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestVariantPresetEditForm));
            this.splitContainerControl1 = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.buttonSetPrimary = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.itemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.assignedVariantsListView = new SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.availableVariantsListView = new SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonAdd = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonAddAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemoveAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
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
            this.splitContainerControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.splitContainerControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.buttonSetPrimary);
            this.splitContainerControl1.Panel1.Controls.Add(this.itemCountLabel);
            this.splitContainerControl1.Panel1.Controls.Add(this.assignedVariantsListView);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.availableVariantsListView);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonAdd);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonRemove);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonAddAll);
            this.splitContainerControl1.Panel2.Controls.Add(this.buttonRemoveAll);
            this.splitContainerControl1.Panel2.Controls.Add(this.label3);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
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
            resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Name = "itemCountLabel";
            // 
            // assignedVariantsListView
            // 
            resources.ApplyResources(this.assignedVariantsListView, "assignedVariantsListView");
            this.assignedVariantsListView.AutoCheckSelected = true;
            this.assignedVariantsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.assignedVariantsListView.ColumnTypes = null;
            this.assignedVariantsListView.FullRowSelect = true;
            this.assignedVariantsListView.HideSelection = false;
            this.assignedVariantsListView.Name = "assignedVariantsListView";
            this.assignedVariantsListView.NoItemsMessage = "No items";
            this.assignedVariantsListView.ShowItemToolTips = true;
            this.assignedVariantsListView.UseCompatibleStateImageBehavior = false;
            this.assignedVariantsListView.UseTriStateCheckBoxes = false;
            this.assignedVariantsListView.View = System.Windows.Forms.View.Details;
            this.assignedVariantsListView.SelectedIndexChanged += new System.EventHandler(this.attributesListView_SelectedIndexChanged);
            this.assignedVariantsListView.SizeChanged += new System.EventHandler(this.attributesListView_SizeChanged);
            this.assignedVariantsListView.DoubleClick += new System.EventHandler(this.attributesListView_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // availableVariantsListView
            // 
            resources.ApplyResources(this.availableVariantsListView, "availableVariantsListView");
            this.availableVariantsListView.AutoCheckSelected = true;
            this.availableVariantsListView.CheckBoxes = true;
            this.availableVariantsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.availableVariantsListView.ColumnTypes = null;
            this.availableVariantsListView.FullRowSelect = true;
            this.availableVariantsListView.HideSelection = false;
            this.availableVariantsListView.MultiSelect = false;
            this.availableVariantsListView.Name = "availableVariantsListView";
            this.availableVariantsListView.NoItemsMessage = "No items";
            this.availableVariantsListView.ShowItemToolTips = true;
            this.availableVariantsListView.UseCompatibleStateImageBehavior = false;
            this.availableVariantsListView.UseTriStateCheckBoxes = false;
            this.availableVariantsListView.View = System.Windows.Forms.View.Details;
            this.availableVariantsListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.availableVariantsListView_ItemCheck);
            this.availableVariantsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.availableVariantsListView_ItemChecked);
            this.availableVariantsListView.SelectedIndexChanged += new System.EventHandler(this.sortingListViewControl1_SelectedIndexChanged);
            this.availableVariantsListView.SizeChanged += new System.EventHandler(this.availableVariantsListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonAdd
            // 
            this.buttonAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAdd.Appearance.Font")));
            this.buttonAdd.Appearance.Options.UseFont = true;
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
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAddAll.Appearance.Font")));
            this.buttonAddAll.Appearance.Options.UseFont = true;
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
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.WantDrawFocusRectangle = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label11
            // 
            this.label11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label11.Appearance.Font")));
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
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "information.png");
            this.imageList1.Images.SetKeyName(1, "pill_blue.png");
            this.imageList1.Images.SetKeyName(2, "pill_yellow.png");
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
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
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
            // TestVariantPresetEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestVariantPresetEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testVariantEditForm_FormClosing);
            this.Load += new System.EventHandler(this.testVariantEditForm_Load);
            this.Shown += new System.EventHandler(this.TestVariantPresetEditForm_Shown);
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel1.PerformLayout();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            this.splitContainerControl1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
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

        #endregion Methods

        /// <summary>
        /// Every row's Tag is the group/collection tuple, and there is one column per test variant,
        /// headed with its Title.
        /// </summary>
        private SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl assignedVariantsListView;
        private ColumnHeader columnHeader1;
        private MySimpleButton buttonAdd;
        private MySimpleButton buttonAddAll;
        private MyLabelControl label3;
        private MySimpleButton buttonRemoveAll;
        private MySimpleButton buttonRemove;
        /// <summary>
        /// Checkable list with one group per test variant. Each item's Tag is a TestVariantValue.
        /// </summary>
        private SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl availableVariantsListView;
        private ColumnHeader columnHeader2;
        private MyLabelControl itemCountLabel;
        private MySimpleButton buttonSetPrimary;
        private MyTextEdit textBoxName;
        private MyLabelControl label2;
        private ImageList imageList1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        private MyXtraTabControl xtraTabControl1;
        private MyXtraTabPage xtraTabPage1;
        private MyXtraTabPage xtraTabPage2;
        private MyXtraTabPage informationTabPage;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid1;
        private MyComboBoxEdit categoryComboBox;
        private MyLabelControl label11;
        private MySimpleSplitContainerControl splitContainerControl1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
    }
}
