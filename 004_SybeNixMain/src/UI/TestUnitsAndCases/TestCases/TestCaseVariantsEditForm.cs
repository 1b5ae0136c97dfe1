/*
 * Lets the user choose which combinations of test variant values a test case uses. The right-hand
 * list holds every value of every test variant, grouped per variant, and its checkboxes allow one
 * value per group. The left-hand list shows one row per combination, with one column per variant,
 * and each row's Tag carries its TestCaseVariantValueCollection. Add, Add All, Replace and Remove
 * mostly edit these rows and two pending lists: rows to store, and stored variants to delete. OK
 * then calls FillControlsToItem, which deletes the queued variants and stores the new and replaced
 * rows. Initialize must supply the test case before Load, and Load builds the columns before it
 * fills the existing rows into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ExtendedControlsLibrary.Skinning;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.TestUnitsAndCases.TestVariants;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.LegacyUi;
using AppHost = SybeNix.Main.Code.AppHost;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ExtendedControlsLibrary.Skinning.CustomForm;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases
{
    public partial class TestCaseVariantsEditForm : ExtendedFormBase
    {
        #region Constructor

        /// <summary>
        /// Keeps the label's designer text as a template so updateItemCountLabel can substitute the
        /// current count again on every call. In the designer the template stays unset.
        /// </summary>
        public TestCaseVariantsEditForm()
        {
            InitializeComponent();
            if (!DesignMode)
                _initialItemCountLabelText = itemCountLabel.Text;
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Must run before the form is shown, because Load, the Add buttons and OK all read
        /// _testCase.
        /// </summary>
        public void Initialize(TestCase testCase)
        {
            _testCase = testCase;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The value is computed from the available list's groups on first read and cached in
        /// _maximumCartesianProduct. The -1 start value marks it as not yet computed. The first
        /// read comes from doAddAll, after Load has filled the groups.
        /// </summary>
        private int maximumCartesianProduct
        {
            get
            {
                if (_maximumCartesianProduct < 0)
                    _maximumCartesianProduct = TestVariantPresetEditForm.DoCalculateMaxCartesianProduct(availableVariantsListView.Groups);
                return _maximumCartesianProduct;
            }
        }

        /// <summary>
        /// buttonOK is always enabled here, so the other buttons depend only on counts. Replace
        /// needs exactly one selected row, Remove needs at least one, and the Add buttons stop once
        /// the row count reaches the project's combination maximum. The block is skipped while
        /// _updateUIEnabled is false during Add All.
        /// </summary>
        protected override void UpdateUI()
        {
            base.UpdateUI();

            if (_updateUIEnabled)
            {
                buttonOK.Enabled = true;
                buttonReplace.Enabled = buttonOK.Enabled && (assignedVariantsListView.SelectedItems.Count == 1);
                buttonRemove.Enabled = buttonOK.Enabled && (assignedVariantsListView.SelectedItems.Count > 0);
                buttonRemoveAll.Enabled = buttonOK.Enabled && (assignedVariantsListView.Items.Count > 0);
                buttonAdd.Enabled = buttonOK.Enabled && (assignedVariantsListView.Items.Count < AppHost.Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount);
                buttonAddAll.Enabled = buttonOK.Enabled && (availableVariantsListView.Items.Count > 0) && (assignedVariantsListView.Items.Count < AppHost.Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount);
            }
        }

        /// <summary>
        /// Fills the available list with every value of every test variant, then rebuilds the
        /// assigned list's columns. This clears the designer column and adds one string column per
        /// variant, titled with the variant's Title. FillItemToControls and addOneItemCombination
        /// later find a column by that title, so the columns must exist first.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            TestVariantCollection testVariants = AppHost.Host.Current.CurrentProject.TestVariantManager.GetAllTestVariants();

            TestVariantValueCollection variantValues;
            foreach (TestVariant testVariant in testVariants)
            {
                variantValues = testVariant.Values;
                foreach (TestVariantValue value in variantValues)
                    addVariantValueToList(value);
            }

            // Columns are added in the same order as the variants, and ColumnTypes gets one entry
            // per column to match.
            assignedVariantsListView.Columns.Clear();
            {
                List<Type> columnTypes = new List<Type>();
                foreach (TestVariant testVariant in testVariants)
                {
                    ColumnHeader newHeader = new ColumnHeader()
                    {
                        Text = testVariant.Title
                    };

                    assignedVariantsListView.Columns.Add(newHeader);
                    columnTypes.Add(typeof(string));
                }
                assignedVariantsListView.ColumnTypes = columnTypes.ToArray();
            }
        }

        /// <summary>
        /// Only Load calls this, so the available list and its groups are filled once.
        /// </summary>
        private void addVariantValueToList(TestVariantValue value)
        {
            ListViewItem itemToAdd = new ListViewItem();

            updateVariantValueInList(availableVariantsListView, itemToAdd, value);

            availableVariantsListView.Items.Add(itemToAdd);
        }

        /// <summary>
        /// Shows the value's Name and puts the item in the group found by the variant's Name, or by
        /// an empty name when the value has no variant. The value is stored in Tag, where
        /// addOneItemCombination and buttonReplace cast it back to a TestVariantValue.
        /// </summary>
        private static void updateVariantValueInList(ListView listView, ListViewItem item, TestVariantValue testVariantValue)
        {
            while (item.SubItems.Count < 1)
                item.SubItems.Add(string.Empty);

            TestVariant variant = testVariantValue.TestVariant;

            item.SubItems[0].Text = testVariantValue.Name;
            item.Group = TestVariantPresetEditForm.FindListViewGroupByName(listView, variant == null ? string.Empty : variant.Name);

            item.Tag = testVariantValue;
        }

        /// <summary>
        /// Builds one row per existing TestCaseVariant of the test case. Cells are padded to the
        /// column count: with "-" when the variant has values, or left empty when it has none. A
        /// variant without values shows the primary variant name in its first cell. For example,
        /// with columns A and B and a single value x of variant B, the row reads "-", "x".
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            TestCaseVariantValueCollection itemValues;

            foreach (TestCaseVariant item in _testCase.Variants)
            {
                itemValues = item.TestCaseVariantValues;

                ListViewItem itemToAdd = new ListViewItem();
                while (itemToAdd.SubItems.Count < assignedVariantsListView.Columns.Count)
                    itemToAdd.SubItems.Add(itemValues.Count <= 0 ? string.Empty : "-");

                itemToAdd.SubItems[0].Text = itemValues.Count <= 0 ? AppHost.Host.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName() : "-";
                foreach (TestCaseVariantValue itemValue in itemValues)
                {
                    TestVariant itemVariant = itemValue.TestVariantValue.TestVariant;
                    if (itemVariant != null)
                    {
                        string itemTitle = itemVariant.Title;
                        // A value is placed by its variant's Title, not by its position, so the
                        // order of the values does not matter.
                        int itemColumnIndex = TestVariantPresetEditForm.FindColumnWithText(assignedVariantsListView, itemTitle).Index;
                        itemToAdd.SubItems[itemColumnIndex].Text = itemValue.TestVariantValue.Name;
                    }
                }

                // The primary variant is set in bold with a bullet. This runs after the cells are
                // filled, so the bullet goes in front of whatever the first cell holds.
                if (item.IsPrimary)
                {
                    itemToAdd.Font = SkinHelper.StandardFontBold;
                    itemToAdd.SubItems[0].Text = "● " + itemToAdd.SubItems[0].Text;
                }

                // Tag holds the same collection object as the business object, so later edits in
                // Replace act on it directly.
                itemToAdd.Tag = item.TestCaseVariantValues;

                assignedVariantsListView.Items.Add(itemToAdd);
            }
        }

        /// <summary>
        /// Writes the edited rows back when OK is clicked. The test case is stored first. Variants
        /// queued by doRemove are then deleted and the queue is cleared. Next, each row whose
        /// collection has no stored TestCaseVariant gets a newly created one linked to the test
        /// case, and its values are linked and stored. Last, rows marked by Replace with at least
        /// one value have every value relinked to the row's variant and stored.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _testCase.StoreIfEmpty();

            foreach (TestCaseVariant discardedVariant in _testCaseVariantsToDelete)
            {
                discardedVariant.Delete();
            }
            _testCaseVariantsToDelete.Clear();

            TestCaseVariantValueCollection itemTestCaseVariantValues;
            TestCaseVariant newVariant;
            foreach (ListViewItem item in assignedVariantsListView.Items)
            {
                itemTestCaseVariantValues = (TestCaseVariantValueCollection)item.Tag;
                // Rows added in this session carry a collection with no stored variant. A row with
                // no values still gets a variant; this is the standard-settings row from Add All.
                if (DBObjectBase.IsNullOrEmpty(itemTestCaseVariantValues.TestCaseVariant))
                {
                    newVariant = AppHost.Host.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariant();
                    newVariant.TestCase = _testCase;
                    newVariant.Store();

                    itemTestCaseVariantValues.TestCaseVariant = newVariant;

                    foreach (TestCaseVariantValue testCaseVariantValue in itemTestCaseVariantValues)
                    {
                        testCaseVariantValue.TestCaseVariant = newVariant;
                        testCaseVariantValue.Store();
                    }
                }

                // Only rows touched by buttonReplace are in this list.
                if (_listViewItemsToStore.Contains(item))
                {
                    if (itemTestCaseVariantValues.Count > 0)
                    {
                        itemTestCaseVariantValues.TestCaseVariant.StoreIfEmpty();
                        foreach (TestCaseVariantValue testCaseVariantValue in itemTestCaseVariantValues)
                        {
                            testCaseVariantValue.TestCaseVariant = itemTestCaseVariantValues.TestCaseVariant;
                            testCaseVariantValue.Store();
                        }
                    }
                }
            }
        }
        #endregion

        #region Event Handling

        #region General

        /// <summary>
        /// The order of these steps matters. The lists and columns must exist before the existing
        /// rows are filled, and the column resize helpers are called directly with null arguments
        /// once the columns exist; they ignore their arguments. The count label and button states
        /// are set last.
        /// </summary>
        private void testCaseVariantCombinationsEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);

            RestoreState(editUsedTestVariantsSplitContainer);

            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            availableVariantsListView_SizeChanged(null, null);
            assignedVariantsListView_SizeChanged(null, null);
            updateItemCountLabel();

            UpdateUI();
        }

        /// <summary>
        /// For example, a template of "{ItemCount} combinations" with 5 rows gives "5
        /// combinations". The invariant culture keeps the digits independent of the user's locale.
        /// It also refreshes the buttons, because the row count drives them.
        /// </summary>
        private void updateItemCountLabel()
        {
            itemCountLabel.Text = _initialItemCountLabelText.Replace("{ItemCount}", assignedVariantsListView.Items.Count.ToString(CultureInfo.InvariantCulture));
            UpdateUI();
        }

        /// <summary>
        /// Saves the window layout and the splitter position that Load restores.
        /// </summary>
        private void testCaseVariantCombinationsEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
            
            SaveState(editUsedTestVariantsSplitContainer);
        }

        #endregion

        #region Assigned Variants ListView

        private void assignedVariantsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Gives every column an equal share of the width: 4 columns get 0.25 each. With no
        /// columns, the loop body never runs and an empty array is passed.
        /// </summary>
        private void assignedVariantsListView_SizeChanged(object sender, EventArgs e)
        {
            List<double> percentages = new List<double>();
            foreach (ColumnHeader column in assignedVariantsListView.Columns)
                percentages.Add(1.0 / assignedVariantsListView.Columns.Count);

            FormHelper.ResizeListViewColumns(assignedVariantsListView, percentages.ToArray());
        }

        /// <summary>
        /// UpdateUI runs first so that buttonRemove.Enabled reflects the current selection before
        /// the check. Double-clicking then removes the selected rows through the same confirmation
        /// path as the Remove button.
        /// </summary>
        private void assignedVariantsListView_DoubleClick(object sender, EventArgs e)
        {
            UpdateUI();
            if (buttonRemove.Enabled)
                buttonRemove.PerformClick();
        }

        #endregion

        #region Available Variants ListView

        private void availableVariantsListView_SizeChanged(object sender, EventArgs e)
        {
            // The available list has a single column, which is given the fraction 0.99.
            FormHelper.ResizeListViewColumns(availableVariantsListView, 0.99);
        }

        private void availableVariantsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void availableVariantsListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Makes checkboxes act one-per-group. Checking a value unchecks any other checked value of
        /// the same variant, so a combination never holds two values of one variant. Each uncheck
        /// raises this event again, with Checked false, which skips the loop.
        /// </summary>
        private void availableVariantsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            UpdateUI();

            if (e.Item.Checked)
            {
                foreach (ListViewItem otherItem in e.Item.Group.Items)
                {
                    if (otherItem.Checked && (otherItem.Index != e.Item.Index))
                        otherItem.Checked = false;
                }
            }
        }

        #endregion

        #region Add

        /// <summary>
        /// Copies the checked items into a List, which gives buttonReplace its Count and indexer
        /// and a snapshot that later check changes do not alter.
        /// </summary>
        private static List<ListViewItem> makeList(ListView.CheckedListViewItemCollection items)
        {
            var list = items.Cast<ListViewItem>().ToList();
            return list;
        }

        /// <summary>
        /// The test case is stored before anything is added. addOneItemCombination returns false
        /// only when a row with the same content already exists, and the user is then told the
        /// combination is not added.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (_testCase.IsEmpty)
                _testCase.StoreIfEmpty();

            if (addOneItemCombination(makeList(availableVariantsListView.CheckedItems)))
            {
                updateItemCountLabel();
            }
            else
            {
                MyMessageBox.Show(
                    new MyMessageBoxInformation()
                    {
                        Owner = this,
                        Text = Resources.SR_TestVariantPresetEditForm_buttonAddClick_CombinationWillNotBeAdded,
                        Caption = "SybeNix Management",
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Asterisk,
                    });
            }
        }

        /// <summary>
        /// Redraw of the assigned list is paused, and UpdateUI's button refresh is switched off,
        /// for the whole batch. The finally block restores the flag and refreshes the count label,
        /// which calls UpdateUI once, even when doAddAll throws.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            if (_testCase.IsEmpty)
                _testCase.StoreIfEmpty();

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
                    updateItemCountLabel();
                }
            }
        }

        /// <summary>
        /// Multiplies 1 through n in an int, so 4 gives 1·2·3·4 = 24. 0 and 1 give 1 and negative
        /// input throws.
        /// </summary>
        public static int Faculty(int n)
        {
            if (n < 0)
                throw new ArgumentOutOfRangeException(nameof(n));

            int result = 1;
            if ((n == 0) || (n == 1))
                result = 1;
            else
            {
                for (int i = 1; i <= n; i++)
                    result *= i;
            }
            return result;
        }

        /// <summary>
        /// Adds many combinations at once. When the maximum cartesian product reaches the project's
        /// warning threshold, the user must confirm first, and the default button is Cancel. It
        /// then adds the empty standard-settings row and one row per selection returned by
        /// Chooser.Choose. Duplicates are skipped by addOneItemCombination, and the loop stops with
        /// a warning once the row count reaches the combination maximum.
        /// </summary>
        private void doAddAll()
        {
            int maximumAmount = maximumCartesianProduct;

            bool performAction;
            if (maximumAmount >= AppHost.Host.Current.CurrentProject.Settings.TestVariantCombinationsAddWarningThreshold)
            {
                DialogResult dialogResult =
                    MyMessageBox.Show(
                        new MyMessageBoxInformation()
                        {
                            Owner = this,
                            Text = string.Format(Resources.SR_TestVariantPresetEditForm_doAddAll_Continue, maximumAmount),
                            Caption = "SybeNix Management",
                            Buttons = MessageBoxButtons.YesNo,
                            Icon = MessageBoxIcon.Question,
                            DefaultButton = MessageBoxDefaultButton.Button2
                        }.SetButtonText(DialogResult.Yes, Resources.SR_Continue).SetButtonText(DialogResult.No, Resources.SR_Cancel));
                performAction = (dialogResult == DialogResult.Yes);
            }
            else
                performAction = true;

            if (performAction)
            {
                IEnumerable<int> numberOfItemsInvolved = availableVariantsListView.Groups.Cast<ListViewGroup>().Select(group => group.Items.Count);
                // Prepending 0 keeps Max from throwing when there are no groups; in that case max
                // is 0.
                int max = new[] { 0 }.Concat(numberOfItemsInvolved).Max();

                // The candidate indices are 0..max, where 0 means "no value from this group". For
                // example, groups of 2 and 3 values give max = 3, the list {0,1,2,3}, and
                // Choose(..., 2).
                List<int> list = new List<int>();
                for (int i = 0; i <= max; i++)
                    list.Add(i);

                var opts = Chooser.Choose(list.ToArray(), availableVariantsListView.Groups.Count);
                addOneItemCombination(new List<ListViewItem>()); // Add standard settings

                foreach (IEnumerable<int> selection in opts)
                {
                    List<ListViewItem> itemsToAdd = new List<ListViewItem>();

                    int groupIndex = 0;
                    // Positions in a selection map to groups in order. Each index is shifted down
                    // by one, so 0 becomes -1, which getItemAtIndex rejects, and that group adds
                    // no value. With groups of 2 and 3, the selection {0,3} gives nothing from the
                    // first group and the third value of the second. The selection {3,1} gives
                    // nothing from the first group, since index 2 is past its 2 items, and the
                    // first value of the second.
                    foreach (int itemIndexTemp in selection)
                    {
                        int itemIndex = itemIndexTemp - 1;
                        ListViewItem itemToAdd = getItemAtIndex(groupIndex, itemIndex);
                        if (itemToAdd != null)
                            itemsToAdd.Add(itemToAdd);

                        groupIndex++;
                    }

                    // The limit is checked before each add, so the list never grows past the
                    // maximum through this loop.
                    if (assignedVariantsListView.Items.Count >= AppHost.Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount)
                    {
                        MyMessageBox.Show(
                            new MyMessageBoxInformation()
                            {
                                Owner = this,
                                Text = string.Format(Resources.SR_TestVariantPresetEditForm_doAddAll_Added, AppHost.Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount),
                                Caption = "SybeNix Management",
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Warning
                            });
                        break;
                    }

                    addOneItemCombination(itemsToAdd);
                }
            }
        }

        /// <summary>
        /// Returns null rather than throwing for a group or item index out of range. doAddAll
        /// relies on this to skip groups.
        /// </summary>
        private ListViewItem getItemAtIndex(int groupIndex, int itemIndex)
        {
            if ((groupIndex < 0) || (groupIndex > availableVariantsListView.Groups.Count - 1))
                return null;
            if ((itemIndex < 0) || (itemIndex > (availableVariantsListView.Groups[groupIndex].Items.Count - 1)))
                return null;

            return availableVariantsListView.Groups[groupIndex].Items[itemIndex];
        }

        /// <summary>
        /// Builds an unsaved TestCaseVariantValue for each source item's TestVariantValue and
        /// rejects the set if an existing row has the same content. Otherwise it adds a row laid
        /// out as in FillItemToControls and selects it. An empty source list adds the
        /// standard-settings row, showing the primary variant name. A null argument adds nothing
        /// and still returns true.
        /// </summary>
        private bool addOneItemCombination(IEnumerable<ListViewItem> sourceItems)
        {
            if (sourceItems != null)
            {
                TestCaseVariantValueCollection itemTestCaseVariantValues = new TestCaseVariantValueCollection();

                foreach (ListViewItem sourceItem in sourceItems)
                {
                    TestVariantValue testVariantValue = (TestVariantValue)sourceItem.Tag;

                    TestCaseVariantValue newValue = AppHost.Host.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
                    newValue.TestVariantValue = testVariantValue;

                    itemTestCaseVariantValues.Add(newValue);
                }

                // The duplicate check runs before any row is created, so a rejected combination
                // leaves the list unchanged.
                if (arePresetValuesPresent(itemTestCaseVariantValues))
                    return false;

                ListViewItem itemToAdd = new ListViewItem();

                while (itemToAdd.SubItems.Count < assignedVariantsListView.Columns.Count)
                    itemToAdd.SubItems.Add(itemTestCaseVariantValues.Count <= 0 ? string.Empty : "-");

                itemToAdd.SubItems[0].Text = itemTestCaseVariantValues.Count <= 0 ? AppHost.Host.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName() : "-";
                foreach (TestCaseVariantValue testCaseVariantValue in itemTestCaseVariantValues)
                {
                    TestVariant itemVariant = testCaseVariantValue.TestVariantValue.TestVariant;
                    if (itemVariant != null)
                    {
                        string itemTitle = itemVariant.Title;
                        int itemColumnIndex = TestVariantPresetEditForm.FindColumnWithText(assignedVariantsListView, itemTitle).Index;
                        itemToAdd.SubItems[itemColumnIndex].Text = testCaseVariantValue.TestVariantValue.Name;
                    }
                }

                itemToAdd.Tag = itemTestCaseVariantValues;

                assignedVariantsListView.Items.Add(itemToAdd);
                SybeNix.LegacyUi.ExtendedListViewControl.SafeSelectSingleItem(itemToAdd);
            }

            return true;
        }

        /// <summary>
        /// Compares the candidate with the collection in every row's Tag using HasSameContent. Rows
        /// from the database and rows added in this session are both checked.
        /// </summary>
        private bool arePresetValuesPresent(TestCaseVariantValueCollection testCaseVariantValues)
        {
            foreach (ListViewItem presentItem in assignedVariantsListView.Items)
            {
                TestCaseVariantValueCollection presentValues = (TestCaseVariantValueCollection)presentItem.Tag;
                if (testCaseVariantValues.HasSameContent(presentValues))
                    return true;
            }
            return false;
        }

        #endregion

        #region Remove

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            doRemove(assignedVariantsListView.SelectedItems);
        }

        /// <summary>
        /// The rows are copied into itemsToRemove before anything is removed, because removing rows
        /// changes the SelectedItems or Items collection being passed in. Rows with a stored
        /// variant need handling first. If any of these variants is referenced by a test plan,
        /// removal needs both a project setting and a confirmation, or it is refused. Unreferenced
        /// stored rows need only a confirmation. Rows added in this session are removed without
        /// asking.
        /// </summary>
        private void doRemove(System.Collections.IEnumerable itemsList)
        {
            using (new TemporaryRedrawPauser(this.assignedVariantsListView))
            {
                List<ListViewItem> itemsToRemove = new List<ListViewItem>();
                TestCaseVariantCollection existingDbVariants = new TestCaseVariantCollection();

                foreach (ListViewItem itemToRemove in itemsList)
                {
                    TestCaseVariantValueCollection presetValues = (TestCaseVariantValueCollection)itemToRemove.Tag;

                    TestCaseVariant itemTestCaseVariant = presetValues.TestCaseVariant;
                    if (!DBObjectBase.IsNullOrEmpty(itemTestCaseVariant))
                        existingDbVariants.Add(itemTestCaseVariant);

                    itemsToRemove.Add(itemToRemove);
                }

                bool performAction;

                if (existingDbVariants.Count > 0)
                {
                    bool isUsed = AppHost.Host.Current.CurrentProject.TestCaseManager.HasElementOrChildrenTestPlanReferences(existingDbVariants);
                    if (isUsed)
                    {
                        if (AppHost.Host.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
                        {
                            DialogResult dialogReallyWantsToDeleteResult = MyMessageBox.Show(new MyMessageBoxInformation()
                            {
                                Owner = this,
                                Text = Resources.SR_TestCaseTreeContextMenuStrip_deleteToolStripMenuItemClick_Unmodified,
                                Caption = "SybeNix Management",
                                Buttons = MessageBoxButtons.YesNo,
                                Icon = MessageBoxIcon.Question,
                                DefaultButton = MessageBoxDefaultButton.Button2
                            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel));
                            performAction = (dialogReallyWantsToDeleteResult == DialogResult.Yes);
                        }
                        else
                        {
                            MyMessageBox.Show(new MyMessageBoxInformation()
                            {
                                Owner = this,
                                Text = Resources.SR_TestCaseVariantsEditForm_doRemove_CannotRemove,
                                Caption = "SybeNix Management",
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Information
                            });
                            performAction = false;
                        }
                    }
                    else
                    {
                        // The message depends on whether every row being removed has a stored
                        // variant.
                        string message = (existingDbVariants.Count == itemsToRemove.Count) ? Resources.SR_TestCaseVariantsEditForm_doRemove_ConfirmeSome : Resources.SR_TestCaseVariantsEditForm_doRemove_ConfirmAll;
                        performAction = MyMessageBox.Show(new MyMessageBoxInformation()
                        {
                            Owner = this,
                            Text = message,
                            Caption = "SybeNix Management",
                            Buttons = MessageBoxButtons.YesNo,
                            Icon = MessageBoxIcon.Question,
                            DefaultButton = MessageBoxDefaultButton.Button2
                        }.SetButtonText(DialogResult.Yes, Resources.SR_Remove).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes;
                    }
                }
                else
                    performAction = true;

                if (performAction)
                {
                    // Removed rows also leave the replace list, so FillControlsToItem does not
                    // store them. Their stored variants are only queued here; FillControlsToItem
                    // deletes them when OK is clicked.
                    foreach (ListViewItem itemToRemove in itemsToRemove)
                    {
                        if (_listViewItemsToStore.Contains(itemToRemove))
                            _listViewItemsToStore.Remove(itemToRemove);

                        TestCaseVariantValueCollection presetValues = (TestCaseVariantValueCollection)itemToRemove.Tag;

                        if (!DBObjectBase.IsNullOrEmpty(presetValues.TestCaseVariant))
                            _testCaseVariantsToDelete.Add(presetValues.TestCaseVariant);

                        itemToRemove.Remove();
                    }
                }
            }
            // Runs after redraw resumes, so the label and button states match the final row count
            // even when the removal was cancelled.
            updateItemCountLabel();
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            doRemove(assignedVariantsListView.Items);
        }

        #endregion

        #region OK

        /// <summary>
        /// The button's DialogResult closes the form after this handler has written the rows back.
        /// Cancel closes without this call.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        #endregion

        #region Replace

        /// <summary>
        /// Only enabled with exactly one selected row. It rewrites the row's cells from the checked
        /// values, then resizes the row's value collection to match. Surplus values are deleted
        /// from the front, and new values are created to make up any shortfall. For example, 3
        /// values replaced by 2 checked ones deletes the first value and reuses the other 2.
        /// </summary>
        private void buttonReplace_Click(object sender, EventArgs e)
        {
            ListViewItem item = assignedVariantsListView.SelectedItems[0];
            TestCaseVariantValueCollection itemValues = (TestCaseVariantValueCollection)item.Tag;
            List<ListViewItem> itemsToReplaceWith = makeList(availableVariantsListView.CheckedItems);

            for (int i = 0; i < item.SubItems.Count; i++)
                item.SubItems[i].Text = (itemsToReplaceWith.Count <= 0) ? string.Empty : "-";

            foreach (ListViewItem itemToReplaceWith in itemsToReplaceWith)
            {
                TestVariantValue itemVariantValue = (TestVariantValue)itemToReplaceWith.Tag;

                TestVariant itemVariant = itemVariantValue.TestVariant;
                if (itemVariant != null)
                {
                    string itemTitle = itemVariant.Title;
                    int itemColumnIndex = TestVariantPresetEditForm.FindColumnWithText(assignedVariantsListView, itemTitle).Index;
                    item.SubItems[itemColumnIndex].Text = itemVariantValue.Name;
                }
            }

            while (itemValues.Count > itemsToReplaceWith.Count)
            {
                itemValues[0].Delete();
                itemValues.RemoveAt(0);
            }

            {
                while (itemValues.Count < itemsToReplaceWith.Count)
                {
                    TestCaseVariantValue newTestCaseVariantValue = AppHost.Host.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
                    itemValues.Add(newTestCaseVariantValue);
                }
            }

            {
                // Each kept value is deleted and its ID reset before it is pointed at its new
                // TestVariantValue. The row is marked so that FillControlsToItem stores these
                // values on OK.
                for (int i = 0; i < itemsToReplaceWith.Count; i++)
                {
                    TestVariantValue itemTestVariantValueToReplaceWith = (TestVariantValue)itemsToReplaceWith[i].Tag;
                    TestCaseVariantValue itemTestCaseVariantValue = itemValues[i];
                    itemTestCaseVariantValue.Delete();
                    itemTestCaseVariantValue.ResetID();
                    itemTestCaseVariantValue.TestVariantValue = itemTestVariantValueToReplaceWith;

                    _listViewItemsToStore.Add(item);
                }
            }
        }

        #endregion

        #endregion

        #region Clean Up

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a split container: the assigned list and count label sit in one panel, and the
        /// checkbox list with the Add, Remove, Replace and Add All buttons sit in the other. OK and
        /// Cancel are the accept and cancel buttons, each carrying its DialogResult. All event
        /// handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseVariantsEditForm));
            this.editUsedTestVariantsSplitContainer = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.itemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.assignedVariantsListView = new SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.availableVariantsListView = new SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonAdd = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonReplace = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonRemoveAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonAddAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.editUsedTestVariantsSplitContainer)).BeginInit();
            this.editUsedTestVariantsSplitContainer.Panel1.SuspendLayout();
            this.editUsedTestVariantsSplitContainer.Panel2.SuspendLayout();
            this.editUsedTestVariantsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editUsedTestVariantsSplitContainer
            // 
            resources.ApplyResources(this.editUsedTestVariantsSplitContainer, "editUsedTestVariantsSplitContainer");
            this.editUsedTestVariantsSplitContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.editUsedTestVariantsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.editUsedTestVariantsSplitContainer.Name = "editUsedTestVariantsSplitContainer";
            // 
            // editUsedTestVariantsSplitContainer.Panel1
            // 
            resources.ApplyResources(this.editUsedTestVariantsSplitContainer.Panel1, "editUsedTestVariantsSplitContainer.Panel1");
            this.editUsedTestVariantsSplitContainer.Panel1.Controls.Add(this.itemCountLabel);
            this.editUsedTestVariantsSplitContainer.Panel1.Controls.Add(this.assignedVariantsListView);
            // 
            // editUsedTestVariantsSplitContainer.Panel2
            // 
            resources.ApplyResources(this.editUsedTestVariantsSplitContainer.Panel2, "editUsedTestVariantsSplitContainer.Panel2");
            this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.availableVariantsListView);
            this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonAdd);
            this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonRemove);
            this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonReplace);
            this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonRemoveAll);
            this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonAddAll);
            this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.label3);
            // 
            // itemCountLabel
            // 
            resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("itemCountLabel.Appearance.DisabledImage")));
            this.itemCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("itemCountLabel.Appearance.Font")));
            this.itemCountLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("itemCountLabel.Appearance.GradientMode")));
            this.itemCountLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("itemCountLabel.Appearance.HoverImage")));
            this.itemCountLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("itemCountLabel.Appearance.Image")));
            this.itemCountLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("itemCountLabel.Appearance.PressedImage")));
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
            this.assignedVariantsListView.ShowItemToolTips = true;
            this.assignedVariantsListView.UseCompatibleStateImageBehavior = false;
            this.assignedVariantsListView.UseTriStateCheckBoxes = false;
            this.assignedVariantsListView.View = System.Windows.Forms.View.Details;
            this.assignedVariantsListView.SelectedIndexChanged += new System.EventHandler(this.assignedVariantsListView_SelectedIndexChanged);
            this.assignedVariantsListView.SizeChanged += new System.EventHandler(this.assignedVariantsListView_SizeChanged);
            this.assignedVariantsListView.DoubleClick += new System.EventHandler(this.assignedVariantsListView_DoubleClick);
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
            this.availableVariantsListView.ShowItemToolTips = true;
            this.availableVariantsListView.UseCompatibleStateImageBehavior = false;
            this.availableVariantsListView.UseTriStateCheckBoxes = false;
            this.availableVariantsListView.View = System.Windows.Forms.View.Details;
            this.availableVariantsListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.availableVariantsListView_ItemCheck);
            this.availableVariantsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.availableVariantsListView_ItemChecked);
            this.availableVariantsListView.SelectedIndexChanged += new System.EventHandler(this.availableVariantsListView_SelectedIndexChanged);
            this.availableVariantsListView.SizeChanged += new System.EventHandler(this.availableVariantsListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAdd.Appearance.Font")));
            this.buttonAdd.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonAdd.Appearance.GradientMode")));
            this.buttonAdd.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Appearance.Image")));
            this.buttonAdd.Appearance.Options.UseFont = true;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.WantDrawFocusRectangle = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemove.Appearance.Font")));
            this.buttonRemove.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonRemove.Appearance.GradientMode")));
            this.buttonRemove.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Appearance.Image")));
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonReplace
            // 
            resources.ApplyResources(this.buttonReplace, "buttonReplace");
            this.buttonReplace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonReplace.Appearance.Font")));
            this.buttonReplace.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonReplace.Appearance.GradientMode")));
            this.buttonReplace.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonReplace.Appearance.Image")));
            this.buttonReplace.Appearance.Options.UseFont = true;
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.WantDrawFocusRectangle = true;
            this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
            // 
            // buttonRemoveAll
            // 
            resources.ApplyResources(this.buttonRemoveAll, "buttonRemoveAll");
            this.buttonRemoveAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemoveAll.Appearance.Font")));
            this.buttonRemoveAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonRemoveAll.Appearance.GradientMode")));
            this.buttonRemoveAll.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.Appearance.Image")));
            this.buttonRemoveAll.Appearance.Options.UseFont = true;
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.WantDrawFocusRectangle = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // buttonAddAll
            // 
            resources.ApplyResources(this.buttonAddAll, "buttonAddAll");
            this.buttonAddAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAddAll.Appearance.Font")));
            this.buttonAddAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonAddAll.Appearance.GradientMode")));
            this.buttonAddAll.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddAll.Appearance.Image")));
            this.buttonAddAll.Appearance.Options.UseFont = true;
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.WantDrawFocusRectangle = true;
            this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
            this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
            this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
            this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
            this.label3.Name = "label3";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.editUsedTestVariantsSplitContainer);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // TestCaseVariantsEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestCaseVariantsEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("TestCaseVariantsEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("TestCaseVariantsEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCaseVariantsEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testCaseVariantCombinationsEditForm_FormClosing);
            this.Load += new System.EventHandler(this.testCaseVariantCombinationsEditForm_Load);
            this.editUsedTestVariantsSplitContainer.Panel1.ResumeLayout(false);
            this.editUsedTestVariantsSplitContainer.Panel1.PerformLayout();
            this.editUsedTestVariantsSplitContainer.Panel2.ResumeLayout(false);
            this.editUsedTestVariantsSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editUsedTestVariantsSplitContainer)).EndInit();
            this.editUsedTestVariantsSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyLabelControl itemCountLabel;
        private SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl assignedVariantsListView;
        private ColumnHeader columnHeader1;
        private SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl availableVariantsListView;
        private ColumnHeader columnHeader2;
        private MySimpleButton buttonAdd;
        private MySimpleButton buttonAddAll;
        private MyLabelControl label3;
        private MySimpleButton buttonRemoveAll;
        private MySimpleButton buttonRemove;
        private MySimpleButton buttonReplace;
        private MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl editUsedTestVariantsSplitContainer;
        #endregion

        /// <summary>
        /// Rows whose values Replace has changed and that FillControlsToItem must store. doRemove
        /// takes rows back out of this list.
        /// </summary>
        private readonly List<ListViewItem> _listViewItemsToStore = new List<ListViewItem>();
        /// <summary>
        /// The designer's label text with its {ItemCount} placeholder, kept unchanged so the count
        /// can be substituted again.
        /// </summary>
        private readonly string _initialItemCountLabelText;

        /// <summary>
        /// Stored variants whose rows were removed. They are deleted only when OK is clicked, then
        /// the list is cleared.
        /// </summary>
        private readonly TestCaseVariantCollection _testCaseVariantsToDelete = new TestCaseVariantCollection();

        private TestCase _testCase;
        /// <summary>
        /// -1 means the cached cartesian product has not been computed yet.
        /// </summary>
        private int _maximumCartesianProduct = -1;
        /// <summary>
        /// Cleared during Add All so that UpdateUI skips its button refresh until the batch ends.
        /// </summary>
        private bool _updateUIEnabled = true;
    }
}
