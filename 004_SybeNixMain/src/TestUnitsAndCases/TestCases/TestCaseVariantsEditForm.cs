/*
 * Lets a user build the set of variant combinations for one test case. The right-hand list shows
 * every value of every test variant, grouped by variant, and the left-hand list shows one row per
 * combination with one column per variant. Initialize must receive the test case before the form
 * loads; the Load handler then fills the available list, builds the columns and turns the stored
 * variants into rows. Add, Add All, Replace and Remove change rows and in-memory objects, each
 * row's Tag holding its TestCaseVariantValueCollection, and pressing OK runs FillControlsToItem,
 * which deletes queued variants and stores new and changed rows.
 */
namespace SybeNix.Main.TestUnitsAndCases.TestCases
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;

    using ExtendedControlsLibrary.Skinning;
    using ExtendedControlsLibrary.Skinning.CustomButton;
    using ExtendedControlsLibrary.Skinning.CustomForm;
    using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
    using ExtendedControlsLibrary.Skinning.CustomPanel;
    using ExtendedControlsLibrary.Skinning.CustomSplitContainer;
    using ExtendedControlsLibrary.Specialized.MessageBox;

    using Ralvenor.VoyagerLibrary.WinForms.Common;
    using Ralvenor.VoyagerLibrary.WinForms.Persistance;

    using SybeNix.LegacyUi;
    using SybeNix.Main.AppHost;
    using SybeNix.Main.Helper;
    using SybeNix.Main.Helper.Base;
    using SybeNix.Main.Helper.ExtendedControl;
    using SybeNix.Main.Properties;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Main.TestUnitsAndCases.TestVariants;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;

    using ExtendedListViewControl = SybeNix.Main.Helper.ExtendedControl.ExtendedListViewControl;

    /// <summary>
    /// Dialog to edit test case variants.
    /// </summary>
    public class TestCaseVariantsEditForm : ExtendedFormBase
    {
        /// <summary>
        /// Label text as loaded from the designer resources; it holds an {ItemCount} placeholder
        /// that updateItemCountLabel replaces on every count change, so the original text must be
        /// kept rather than read back from the label.
        /// </summary>
        private readonly string _initialItemCountLabelText;
        /// <summary>
        /// Rows whose values were rewritten by Replace and must be stored again on OK; doRemove
        /// drops rows from it, and a row can appear more than once because Replace adds it once per
        /// checked value.
        /// </summary>
        private readonly List<ListViewItem> _listViewItemsToStore = new List<ListViewItem>();
        /// <summary>
        /// Already stored variants whose rows were removed; they are only deleted when
        /// FillControlsToItem runs from OK, so removing rows and then cancelling leaves these
        /// variants in place.
        /// </summary>
        private readonly TestCaseVariantCollection _testCaseVariantsToDelete = new TestCaseVariantCollection();
        /// <summary>
        /// Set by Initialize and read without a null check by FillItemToControls, the Add handlers
        /// and FillControlsToItem.
        /// </summary>
        private TestCase _testCase;
        /// <summary>
        /// -1 marks "not computed yet" for the lazily cached maximumCartesianProduct.
        /// </summary>
        private int _maximumCartesianProduct = -1;

        /// <summary>
        /// Cleared during Add All so that any UpdateUI call raised while rows are added leaves the
        /// buttons alone; buttonAddAll_Click restores it in a finally block.
        /// </summary>
        private bool _updateUIEnabled = true;

        private IContainer components;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyLabelControl itemCountLabel;
        private ExtendedListViewControl assignedVariantsListView;
        private ColumnHeader columnHeader1;
        private ExtendedListViewControl availableVariantsListView;
        private ColumnHeader columnHeader2;
        private MySimpleButton buttonAdd;
        private MySimpleButton buttonAddAll;
        private MyLabelControl label3;
        private MySimpleButton buttonRemoveAll;
        private MySimpleButton buttonRemove;
        private MySimpleButton buttonReplace;
        private MyPanelControl panelControl1;
        private MySimpleSplitContainerControl editUsedTestVariantsSplitContainer;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;

        /// <summary>
        /// Initializes a new instance of the <see cref="TestCaseVariantsEditForm"/> class.
        /// </summary>
        public TestCaseVariantsEditForm()
        {
            // InitializeComponent applies the resources, so the label text read below is the
            // localized template and not an empty default.
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                this._initialItemCountLabelText = this.itemCountLabel.Text;
            }
        }

        /// <summary>
        /// Computed once from the groups of the available list and then reused; first read only
        /// happens in doAddAll, after InitiallyFillLists has built the groups, so the cached value
        /// reflects the filled list.
        /// </summary>
        private int maximumCartesianProduct
        {
            get
            {
                if (this._maximumCartesianProduct < 0)
                {
                    this._maximumCartesianProduct = TestVariantPresetEditForm.DoCalculateMaxCartesianProduct(this.availableVariantsListView.Groups);
                }

                return this._maximumCartesianProduct;
            }
        }

        /// <summary>
        /// Initializes the form with the given test case.
        /// </summary>
        /// <param name="testCase">The test case the form should work with.</param>
        public void Initialize(TestCase testCase)
        {
            this._testCase = testCase;
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            if (this._updateUIEnabled)
            {
                this.buttonOK.Enabled = true;
                // Replace works on SelectedItems[0], so it is only enabled for exactly one
                // selected row.
                this.buttonReplace.Enabled = this.buttonOK.Enabled && (this.assignedVariantsListView.SelectedItems.Count == 1);
                this.buttonRemove.Enabled = this.buttonOK.Enabled && (this.assignedVariantsListView.SelectedItems.Count > 0);
                this.buttonRemoveAll.Enabled = this.buttonOK.Enabled && (this.assignedVariantsListView.Items.Count > 0);
                this.buttonAdd.Enabled = this.buttonOK.Enabled && (this.assignedVariantsListView.Items.Count < MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount);
                this.buttonAddAll.Enabled = this.buttonOK.Enabled && (this.availableVariantsListView.Items.Count > 0) &&
                    (this.assignedVariantsListView.Items.Count < MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount);
            }
        }

        /// <summary>
        /// Initially fills the lists.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            // Adds one available row per variant value, then replaces the designer's single column
            // of the assigned list with one string column per variant, titled with the variant's
            // Title. Rows are later placed by matching these titles, so this must run before
            // FillItemToControls.
            base.InitiallyFillLists();

            var variants = MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants();

            foreach (TestVariant testVariant in variants)
            {
                foreach (TestVariantValue testVariantValue in testVariant.Values)
                {
                    this.addVariantValueToList(testVariantValue);
                }
            }

            this.assignedVariantsListView.Columns.Clear();

            var columnTypes = new List<Type>();
            foreach (TestVariant testVariant in variants)
            {
                // Columns are matched by Title, while available rows are grouped by Name in
                // updateVariantValueInList.
                var columnHeader = new ColumnHeader { Text = testVariant.Title };
                this.assignedVariantsListView.Columns.Add(columnHeader);

                columnTypes.Add(typeof(string));
            }

            this.assignedVariantsListView.ColumnTypes = columnTypes.ToArray();
        }

        /// <summary>
        /// Builds the row before adding it, so it enters the list already grouped and tagged.
        /// </summary>
        private void addVariantValueToList(TestVariantValue value)
        {
            ListViewItem newItem = new ListViewItem();
            updateVariantValueInList(this.availableVariantsListView, newItem, value);

            this.availableVariantsListView.Items.Add(newItem);
        }

        /// <summary>
        /// Makes sure the item has a first cell, writes the value name into it, puts the item in
        /// the group found for its variant's Name, or for an empty name when the value has no
        /// variant, and keeps the value in Tag; Add and Replace cast that Tag back to
        /// TestVariantValue.
        /// </summary>
        private static void updateVariantValueInList(ListView listView, ListViewItem item, TestVariantValue testVariantValue)
        {
            while (item.SubItems.Count < 1)
            {
                item.SubItems.Add(string.Empty);
            }

            TestVariant testVariant = testVariantValue.TestVariant;
            item.SubItems[0].Text = testVariantValue.Name;
            item.Group = TestVariantPresetEditForm.FindListViewGroupByName(listView, testVariant == null ? string.Empty : testVariant.Name);
            item.Tag = testVariantValue;
        }

        /// <summary>
        /// Fills item to controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            // Builds one row per stored variant. Cells start as "-" when the variant has values
            // and empty when it has none; a variant without values shows the primary variant name
            // in the first column. Each value then fills the column titled with its variant.
            // Example: columns OS and Browser, a variant with only OS = Linux gives "Linux", "-".
            base.FillItemToControls();

            foreach (TestCaseVariant testCaseVariant in this._testCase.Variants)
            {
                TestCaseVariantValueCollection testCaseVariantValues = testCaseVariant.TestCaseVariantValues;
                ListViewItem item = new ListViewItem();
                // Pads the row to the column count so that any column index found below exists.
                while (item.SubItems.Count < this.assignedVariantsListView.Columns.Count)
                {
                    item.SubItems.Add(testCaseVariantValues.Count <= 0 ? string.Empty : "-");
                }

                item.SubItems[0].Text = testCaseVariantValues.Count <= 0 ? MainHost.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName() : "-";

                foreach (TestCaseVariantValue testCaseVariantValue in testCaseVariantValues)
                {
                    TestVariant testVariant = testCaseVariantValue.TestVariantValue.TestVariant;
                    if (testVariant != null)
                    {
                        string columnTitle = testVariant.Title;
                        int columnIndex = TestVariantPresetEditForm.FindColumnWithText(this.assignedVariantsListView, columnTitle).Index;
                        item.SubItems[columnIndex].Text = testCaseVariantValue.TestVariantValue.Name;
                    }
                }

                // The primary variant is shown bold with a "● " prefix; Replace later overwrites
                // that text.
                if (testCaseVariant.IsPrimary)
                {
                    item.Font = SkinHelper.StandardFontBold;
                    item.SubItems[0].Text = "● " + item.SubItems[0].Text;
                }

                // The value collection is the row's link to its stored variant, read back in
                // FillControlsToItem, doRemove and the duplicate check.
                item.Tag = testCaseVariant.TestCaseVariantValues;

                this.assignedVariantsListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            // Stores the test case if needed, deletes the variants queued by doRemove, then walks
            // the rows. A row whose collection has no stored variant came from Add: a new variant
            // is created, stored, and its values linked and stored. A row edited by Replace and
            // still holding values has its variant stored if needed and each value stored again.
            // Deletions run first, before any new record is created.
            base.FillControlsToItem();

            this._testCase.StoreIfEmpty();

            foreach (TestCaseVariant testCaseVariantToDelete in this._testCaseVariantsToDelete)
            {
                testCaseVariantToDelete.Delete();
            }

            this._testCaseVariantsToDelete.Clear();

            foreach (ListViewItem item in this.assignedVariantsListView.Items)
            {
                TestCaseVariantValueCollection testCaseVariantValues = (TestCaseVariantValueCollection)item.Tag;

                // New rows from addOneItemCombination carry a collection whose TestCaseVariant was
                // never set, which is how they are told apart from loaded rows.
                if (DBObjectBase.IsNullOrEmpty(testCaseVariantValues.TestCaseVariant))
                {
                    TestCaseVariant newTestCaseVariant = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariant();
                    newTestCaseVariant.TestCase = this._testCase;
                    newTestCaseVariant.Store();

                    testCaseVariantValues.TestCaseVariant = newTestCaseVariant;
                    foreach (TestCaseVariantValue testCaseVariantValue in testCaseVariantValues)
                    {
                        testCaseVariantValue.TestCaseVariant = newTestCaseVariant;
                        testCaseVariantValue.Store();
                    }
                }

                // A row with no values after Replace is skipped; its old value records were
                // already deleted by Replace.
                if (this._listViewItemsToStore.Contains(item) &&
                    (testCaseVariantValues.Count > 0))
                {
                    testCaseVariantValues.TestCaseVariant.StoreIfEmpty();
                    foreach (TestCaseVariantValue testCaseVariantValue in testCaseVariantValues)
                    {
                        testCaseVariantValue.TestCaseVariant = testCaseVariantValues.TestCaseVariant;
                        testCaseVariantValue.Store();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the testCaseVariantCombinationsEditForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void testCaseVariantCombinationsEditForm_Load(object sender, EventArgs e)
        {
            // Restores saved form and splitter layout before the lists are filled and sized.
            WinFormsPersistanceHelper.RestoreState(this);
            RestoreState(this.editUsedTestVariantsSplitContainer);

            this.CenterToParent();

            // Order matters: InitiallyFillLists creates the columns that FillItemToControls looks
            // up by title, and the size handlers then spread widths over the final columns.
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.availableVariantsListView_SizeChanged(null, null);
            this.assignedVariantsListView_SizeChanged(null, null);
            this.updateItemCountLabel();

            this.UpdateUI();
        }

        private void updateItemCountLabel()
        {
            // Invariant culture keeps the count free of group separators; for three rows,
            // "{ItemCount}" becomes "3". UpdateUI follows because the count decides whether Add
            // and Remove All are enabled.
            this.itemCountLabel.Text = this._initialItemCountLabelText.Replace(@"{ItemCount}", this.assignedVariantsListView.Items.Count.ToString(CultureInfo.InvariantCulture));
            this.UpdateUI();
        }

        /// <summary>
        /// Handles the FormClosing event of the testCaseVariantCombinationsEditForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void testCaseVariantCombinationsEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Layout is saved on every close, whether by OK or Cancel.
            WinFormsPersistanceHelper.SaveState(this);
            SaveState(this.editUsedTestVariantsSplitContainer);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the assignedVariantsListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void assignedVariantsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        /// <summary>
        /// Handles the SizeChanged event of the assignedVariantsListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void assignedVariantsListView_SizeChanged(object sender, EventArgs e)
        {
            // Gives each column an equal share: with four columns each gets 0.25 of the width;
            // with no columns the array is empty.
            List<double> widthPercents = new List<double>();
            foreach (ColumnHeader column in this.assignedVariantsListView.Columns)
            {
                widthPercents.Add(1.0 / this.assignedVariantsListView.Columns.Count);
            }

            FormHelper.ResizeListViewColumns(this.assignedVariantsListView, widthPercents.ToArray());
        }

        /// <summary>
        /// Handles the DoubleClick event of the assignedVariantsListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void assignedVariantsListView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes button states first so that a double click only removes when a row is
            // selected.
            this.UpdateUI();
            if (this.buttonRemove.Enabled)
            {
                this.buttonRemove.PerformClick();
            }
        }

        /// <summary>
        /// Handles the SizeChanged event of the availableVariantsListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void availableVariantsListView_SizeChanged(object sender, EventArgs e)
        {
            // The available list has one column, sized to 99 percent of the control.
            FormHelper.ResizeListViewColumns(this.availableVariantsListView, 0.99);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the availableVariantsListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void availableVariantsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        /// <summary>
        /// Handles the ItemCheck event of the availableVariantsListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ItemCheckEventArgs"/> instance containing the event data.</param>
        private void availableVariantsListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.UpdateUI();
        }

        /// <summary>
        /// Handles the ItemChecked event of the availableVariantsListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ItemCheckedEventArgs"/> instance containing the event data.</param>
        private void availableVariantsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Keeps at most one checked value per variant group: checking a value unchecks the
            // others in its group. Unchecking raises this event again with Checked false, which
            // skips the loop, so there is no recursion.
            this.UpdateUI();

            if (e.Item.Checked)
            {
                foreach (ListViewItem item in e.Item.Group.Items)
                {
                    if (item.Checked && (item.Index != e.Item.Index))
                    {
                        item.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the checked items into a list so later changes to the checks do not alter what is
        /// being processed.
        /// </summary>
        private static List<ListViewItem> makeList(ListView.CheckedListViewItemCollection items)
        {
            return items.Cast<ListViewItem>().ToList();
        }

        /// <summary>
        /// Handles the Click event of the buttonAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // store the test case
            if (this._testCase.IsEmpty)
            {
                // The test case is stored before a combination is added, so it exists in storage
                // while rows are built.
                this._testCase.StoreIfEmpty();
            }

            // A false result means the same combination is already in the list; nothing was added,
            // so only an information box is shown.
            if (this.addOneItemCombination(makeList(this.availableVariantsListView.CheckedItems)))
            {
                this.updateItemCountLabel();
            }
            else
            {
                MyMessageBox.Show(new MyMessageBoxInformation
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
        /// Handles the Click event of the buttonAddAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            // store the test case
            if (this._testCase.IsEmpty)
            {
                this._testCase.StoreIfEmpty();
            }

            // Redraw is paused and UpdateUI suppressed while possibly many rows are added; the
            // finally block restores both and refreshes the count even if adding throws.
            using (new TemporaryRedrawPauser(this.assignedVariantsListView))
            {
                this._updateUIEnabled = false;
                try
                {
                    this.doAddAll();
                }
                finally
                {
                    this._updateUIEnabled = true;
                    this.updateItemCountLabel();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation when the possible number of combinations reaches the warning
        /// threshold, with No as the default button. Then it adds the empty combination and walks
        /// the combinations from Chooser, reading each combination's ints by position: the first
        /// for group 0, the next for group 1, and so on. A value k picks item k-1 of that group, so
        /// 0 means "no value from this group".
        /// </summary>
        private void doAddAll()
        {
            bool doAdd;

            int maxCartesianProduct = this.maximumCartesianProduct;

            if (maxCartesianProduct >= MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddWarningThreshold)
            {
                doAdd = MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = string.Format(Resources.SR_TestVariantPresetEditForm_doAddAll_Continue, maxCartesianProduct),
                        Caption = "SybeNix Management",
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2,
                    }
                    .SetButtonText(DialogResult.Yes, Resources.SR_Add)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes;
            }
            else
            {
                doAdd = true;
            }

            if (doAdd)
            {
                using (new WaitCursor(this))
                {
                    // Largest group size; the extra 0 keeps Max from throwing when there are no
                    // groups.
                    int maxColumns = this.availableVariantsListView.Groups.Cast<ListViewGroup>().Select(group => group.Items.Count).Concat(new[] { 0 }).Max();

                    var columns = new List<int>();
                    // Index range 0 to maxColumns inclusive. Example: groups OS with 2 items and
                    // Browser with 3 give columns 0 to 3; for OS, 3 maps to index 2, which
                    // getItemAtIndex rejects, so that position adds no value.
                    for (int i = 0; i <= maxColumns; i++)
                    {
                        columns.Add(i);
                    }

                    IEnumerable<IEnumerable<int>> combinationsList = Chooser.Choose(columns.ToArray(), this.availableVariantsListView.Groups.Count);

                    // Adds the empty combination first; if it already exists addOneItemCombination
                    // only returns false.
                    this.addOneItemCombination(new List<ListViewItem>());

                    foreach (IEnumerable<int> combination in combinationsList)
                    {
                        var sourceItems = new List<ListViewItem>();

                        int groupIndex = 0;

                        foreach (int itemIndex in combination)
                        {
                            // Out-of-range picks return null and are skipped, so several
                            // combinations can produce the same set; addOneItemCombination rejects
                            // those repeats.
                            ListViewItem sourceItem = this.getItemAtIndex(groupIndex, itemIndex - 1);
                            if (sourceItem != null)
                            {
                                sourceItems.Add(sourceItem);
                            }

                            groupIndex++;
                        }

                        // Checked before each add, so the list stops at the configured maximum:
                        // with a maximum of 50 and 50 rows, the message is shown and the loop
                        // ends.
                        if (this.assignedVariantsListView.Items.Count >= MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount)
                        {
                            MyMessageBox.Show(
                                new MyMessageBoxInformation
                                {
                                    Owner = this,
                                    Text = string.Format(Resources.SR_TestVariantPresetEditForm_doAddAll_Added, MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount),
                                    Caption = "SybeNix Management",
                                    Buttons = MessageBoxButtons.OK,
                                    Icon = MessageBoxIcon.Exclamation
                                });

                            break;
                        }

                        this.addOneItemCombination(sourceItems);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for any group or item index outside the available list, which doAddAll
        /// relies on to treat index -1 and oversized indexes as "no value".
        /// </summary>
        private ListViewItem getItemAtIndex(int groupIndex, int itemIndex)
        {
            if ((groupIndex < 0) || (groupIndex > this.availableVariantsListView.Groups.Count - 1))
            {
                return null;
            }

            if ((itemIndex < 0) || (itemIndex > this.availableVariantsListView.Groups[groupIndex].Items.Count - 1))
            {
                return null;
            }

            return this.availableVariantsListView.Groups[groupIndex].Items[itemIndex];
        }

        /// <summary>
        /// Turns the given available rows into new, unstored TestCaseVariantValues, refuses a
        /// combination whose content matches an existing row, and otherwise adds a row formatted
        /// like those from FillItemToControls. Returns false only for a duplicate; a null list adds
        /// nothing and still returns true. Each call scans every row, so Add All does more work as
        /// the list grows.
        /// </summary>
        private bool addOneItemCombination(IEnumerable<ListViewItem> sourceItems)
        {
            if (sourceItems != null)
            {
                var testCaseVariantValues = new TestCaseVariantValueCollection();
                foreach (ListViewItem sourceItem in sourceItems)
                {
                    var testVariantValue = (TestVariantValue)sourceItem.Tag;
                    var newTestCaseVariantValue = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
                    newTestCaseVariantValue.TestVariantValue = testVariantValue;

                    testCaseVariantValues.Add(newTestCaseVariantValue);
                }

                if (this.arePresetValuesPresent(testCaseVariantValues))
                {
                    return false;
                }

                ListViewItem item = new ListViewItem();
                while (item.SubItems.Count < this.assignedVariantsListView.Columns.Count)
                {
                    item.SubItems.Add(testCaseVariantValues.Count <= 0 ? string.Empty : "-");
                }

                item.SubItems[0].Text = testCaseVariantValues.Count <= 0 ? MainHost.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName() : "-";

                foreach (TestCaseVariantValue testCaseVariantValue in testCaseVariantValues)
                {
                    TestVariant testVariant = testCaseVariantValue.TestVariantValue.TestVariant;
                    if (testVariant != null)
                    {
                        string columnTitle = testVariant.Title;
                        int columnIndex = TestVariantPresetEditForm.FindColumnWithText(this.assignedVariantsListView, columnTitle).Index;
                        item.SubItems[columnIndex].Text = testCaseVariantValue.TestVariantValue.Name;
                    }
                }

                // The collection's TestCaseVariant stays unset, which marks the row as new for
                // FillControlsToItem.
                item.Tag = testCaseVariantValues;

                this.assignedVariantsListView.Items.Add(item);

                SybeNix.LegacyUi.ExtendedListViewControl.SafeSelectSingleItem(item); // Scroll to new element.

                return true;
            }

            return true;
        }

        /// <summary>
        /// Compares the new values with every row's collection using HasSameContent; the first
        /// match ends the scan.
        /// </summary>
        private bool arePresetValuesPresent(TestCaseVariantValueCollection testCaseVariantValues)
        {
            foreach (ListViewItem item in this.assignedVariantsListView.Items)
            {
                var currentTestCaseVariantValues = (TestCaseVariantValueCollection)item.Tag;
                if (testCaseVariantValues.HasSameContent(currentTestCaseVariantValues))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Handles the Click event of the buttonRemove control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            this.doRemove(this.assignedVariantsListView.SelectedItems);
        }

        /// <summary>
        /// Copies the rows into a list first, so removing them does not change the collection being
        /// enumerated, which matters when Remove All passes the list's own Items. Rows without a
        /// stored variant are removed without asking. When stored variants are involved, references
        /// from test plans either require a Delete confirmation, if the project settings allow it,
        /// or block removal; otherwise a Remove confirmation is asked.
        /// </summary>
        private void doRemove(System.Collections.IEnumerable itemsList)
        {
            using (new TemporaryRedrawPauser(this.assignedVariantsListView))
            {
                var items = new List<ListViewItem>();
                var testCaseVariantsToDelete = new TestCaseVariantCollection();

                foreach (ListViewItem item in itemsList)
                {
                    var testCaseVariant = ((TestCaseVariantValueCollection)item.Tag).TestCaseVariant;
                    if (!DBObjectBase.IsNullOrEmpty(testCaseVariant))
                    {
                        testCaseVariantsToDelete.Add(testCaseVariant);
                    }

                    items.Add(item);
                }

                bool deletingConfirmed;

                if (testCaseVariantsToDelete.Count > 0)
                {
                    if (MainHost.Current.CurrentProject.TestCaseManager.HasElementOrChildrenTestPlanReferences(testCaseVariantsToDelete))
                    {
                        if (MainHost.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
                        {
                            deletingConfirmed = MyMessageBox.Show(
                                new MyMessageBoxInformation
                                {
                                    Owner = this,
                                    Text = Resources.SR_TestCaseTreeContextMenuStrip_deleteToolStripMenuItemClick_Unmodified,
                                    Caption = "SybeNix Management",
                                    Buttons = MessageBoxButtons.YesNo,
                                    Icon = MessageBoxIcon.Question,
                                    DefaultButton = MessageBoxDefaultButton.Button2
                                }
                                .SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                                .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes;
                        }
                        else
                        {
                            MyMessageBox.Show(new MyMessageBoxInformation
                                {
                                    Owner = this,
                                    Text = Resources.SR_TestCaseVariantsEditForm_doRemove_CannotRemove,
                                    Caption = "SybeNix Management",
                                    Buttons = MessageBoxButtons.OK,
                                    Icon = MessageBoxIcon.Asterisk
                                });
                            deletingConfirmed = false;
                        }
                    }
                    else
                    {
                        // The message depends on whether every selected row has a stored variant.
                        string message = testCaseVariantsToDelete.Count == items.Count
                            ? Resources.SR_TestCaseVariantsEditForm_doRemove_ConfirmeSome
                            : Resources.SR_TestCaseVariantsEditForm_doRemove_ConfirmAll;

                        deletingConfirmed = MyMessageBox.Show(
                                new MyMessageBoxInformation
                                {
                                    Owner = this,
                                    Text = message,
                                    Caption = "SybeNix Management",
                                    Buttons = MessageBoxButtons.YesNo,
                                    Icon = MessageBoxIcon.Question,
                                    DefaultButton = MessageBoxDefaultButton.Button2
                                }
                                .SetButtonText(DialogResult.Yes, Resources.SR_Remove)
                                .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes;
                    }
                }
                else
                {
                    deletingConfirmed = true;
                }

                // Confirmed rows leave the list and the store list; their stored variants are
                // queued and only deleted when OK runs FillControlsToItem.
                if (deletingConfirmed)
                {
                    foreach (ListViewItem item in items)
                    {
                        if (this._listViewItemsToStore.Contains(item))
                        {
                            this._listViewItemsToStore.Remove(item);
                        }

                        TestCaseVariantValueCollection testCaseVariantValues = (TestCaseVariantValueCollection)item.Tag;

                        if (!DBObjectBase.IsNullOrEmpty(testCaseVariantValues.TestCaseVariant))
                        {
                            this._testCaseVariantsToDelete.Add(testCaseVariantValues.TestCaseVariant);
                        }

                        item.Remove();
                    }
                }
            }

            // Runs whether or not removal was confirmed, refreshing the count and the buttons.
            this.updateItemCountLabel();
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            this.doRemove(this.assignedVariantsListView.Items);
        }

        /// <summary>
        /// Handles the ok button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult closes the dialog after this handler has written the
            // changes.
            this.FillControlsToItem();
        }

        /// <summary>
        /// Rewrites the single selected row with the checked values. Cells are reset to "-", or
        /// emptied when nothing is checked, then filled per variant column. The value collection is
        /// then trimmed from the front or extended to the checked count. Every remaining value is
        /// deleted, given a new ID and pointed at its new TestVariantValue, and the row is queued
        /// so FillControlsToItem stores the values as new records.
        /// </summary>
        private void buttonReplace_Click(object sender, EventArgs e)
        {
            ListViewItem itemToChange = this.assignedVariantsListView.SelectedItems[0];
            TestCaseVariantValueCollection testCaseVariantValues = (TestCaseVariantValueCollection)itemToChange.Tag;

            List<ListViewItem> checkedItems = makeList(this.availableVariantsListView.CheckedItems);

            for (int i = 0; i < itemToChange.SubItems.Count; i++)
            {
                itemToChange.SubItems[i].Text = checkedItems.Count <= 0 ? string.Empty : "-";
            }

            foreach (ListViewItem checkedItem in checkedItems)
            {
                var testVariantValue = (TestVariantValue)checkedItem.Tag;
                TestVariant testVariant = testVariantValue.TestVariant;
                if (testVariant != null)
                {
                    string columnTitle = testVariant.Title;
                    int columnIndex = TestVariantPresetEditForm.FindColumnWithText(this.assignedVariantsListView, columnTitle).Index;
                    itemToChange.SubItems[columnIndex].Text = testVariantValue.Name;
                }
            }

            // Surplus values are deleted at once, at click time, not when OK is pressed.
            while (testCaseVariantValues.Count > checkedItems.Count)
            {
                testCaseVariantValues[0].Delete();
                testCaseVariantValues.RemoveAt(0);
            }

            while (testCaseVariantValues.Count < checkedItems.Count)
            {
                TestCaseVariantValue testCaseVariantValue = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
                testCaseVariantValues.Add(testCaseVariantValue);
            }

            for (int i = 0; i < checkedItems.Count; i++)
            {
                TestVariantValue testVariantValue = (TestVariantValue)checkedItems[i].Tag;
                TestCaseVariantValue testCaseVariantValueToChange = testCaseVariantValues[i];
                // Delete followed by ResetID makes the later Store create a new record instead of
                // updating the old one.
                testCaseVariantValueToChange.Delete();
                testCaseVariantValueToChange.ResetID();
                testCaseVariantValueToChange.TestVariantValue = testVariantValue;
                this._listViewItemsToStore.Add(itemToChange);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the BarManager created in InitializeComponent, so disposing it also
            // disposes that manager.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseVariantsEditForm));
            this.editUsedTestVariantsSplitContainer = new MySimpleSplitContainerControl();
            this.itemCountLabel = new MyLabelControl();
            this.assignedVariantsListView = new ExtendedListViewControl();
            this.columnHeader1 = new ColumnHeader();
            this.availableVariantsListView = new ExtendedListViewControl();
            this.columnHeader2 = new ColumnHeader();
            this.buttonAdd = new MySimpleButton();
            this.buttonRemove = new MySimpleButton();
            this.buttonReplace = new MySimpleButton();
            this.buttonRemoveAll = new MySimpleButton();
            this.buttonAddAll = new MySimpleButton();
            this.label3 = new MyLabelControl();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.barManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.buttonMenuImport = new BarButtonItem();
            this.buttonMenuLink = new BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.editUsedTestVariantsSplitContainer)).BeginInit();
            this.editUsedTestVariantsSplitContainer.Panel1.SuspendLayout();
            this.editUsedTestVariantsSplitContainer.Panel2.SuspendLayout();
            this.editUsedTestVariantsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // editUsedTestVariantsSplitContainer
            // 
            resources.ApplyResources(this.editUsedTestVariantsSplitContainer, "editUsedTestVariantsSplitContainer");
            this.editUsedTestVariantsSplitContainer.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.editUsedTestVariantsSplitContainer.FixedPanel = FixedPanel.Panel2;
            this.editUsedTestVariantsSplitContainer.Name = "editUsedTestVariantsSplitContainer";
            // 
            // editUsedTestVariantsSplitContainer.Panel1
            // 
            this.editUsedTestVariantsSplitContainer.Panel1.Controls.Add(this.itemCountLabel);
            this.editUsedTestVariantsSplitContainer.Panel1.Controls.Add(this.assignedVariantsListView);
            // 
            // editUsedTestVariantsSplitContainer.Panel2
            // 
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
            this.itemCountLabel.Appearance.Font = ((Font)(resources.GetObject("itemCountLabel.Appearance.Font")));
            resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Name = "itemCountLabel";
            // 
            // assignedVariantsListView
            // 
            resources.ApplyResources(this.assignedVariantsListView, "assignedVariantsListView");
            this.assignedVariantsListView.AutoCheckSelected = true;
            this.assignedVariantsListView.Columns.AddRange(new[] { this.columnHeader1 });
            this.assignedVariantsListView.ColumnTypes = null;
            this.assignedVariantsListView.FullRowSelect = true;
            this.assignedVariantsListView.HideSelection = false;
            this.assignedVariantsListView.Name = "assignedVariantsListView";
            this.assignedVariantsListView.NoItemsMessage = "No items";
            this.assignedVariantsListView.ShowItemToolTips = true;
            this.assignedVariantsListView.UseCompatibleStateImageBehavior = false;
            this.assignedVariantsListView.UseTriStateCheckBoxes = false;
            this.assignedVariantsListView.View = View.Details;
            this.assignedVariantsListView.SelectedIndexChanged += new EventHandler(this.assignedVariantsListView_SelectedIndexChanged);
            this.assignedVariantsListView.SizeChanged += new EventHandler(this.assignedVariantsListView_SizeChanged);
            this.assignedVariantsListView.DoubleClick += new EventHandler(this.assignedVariantsListView_DoubleClick);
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
            this.availableVariantsListView.Columns.AddRange(new[] { this.columnHeader2 });
            this.availableVariantsListView.ColumnTypes = null;
            this.availableVariantsListView.FullRowSelect = true;
            this.availableVariantsListView.HideSelection = false;
            this.availableVariantsListView.MultiSelect = false;
            this.availableVariantsListView.Name = "availableVariantsListView";
            this.availableVariantsListView.NoItemsMessage = "No items";
            this.availableVariantsListView.ShowItemToolTips = true;
            this.availableVariantsListView.UseCompatibleStateImageBehavior = false;
            this.availableVariantsListView.UseTriStateCheckBoxes = false;
            this.availableVariantsListView.View = View.Details;
            this.availableVariantsListView.ItemCheck += new ItemCheckEventHandler(this.availableVariantsListView_ItemCheck);
            this.availableVariantsListView.ItemChecked += new ItemCheckedEventHandler(this.availableVariantsListView_ItemChecked);
            this.availableVariantsListView.SelectedIndexChanged += new EventHandler(this.availableVariantsListView_SelectedIndexChanged);
            this.availableVariantsListView.SizeChanged += new EventHandler(this.availableVariantsListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonAdd
            // 
            this.buttonAdd.Appearance.Font = ((Font)(resources.GetObject("buttonAdd.Appearance.Font")));
            this.buttonAdd.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.WantDrawFocusRectangle = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Appearance.Font = ((Font)(resources.GetObject("buttonRemove.Appearance.Font")));
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // buttonReplace
            // 
            this.buttonReplace.Appearance.Font = ((Font)(resources.GetObject("buttonReplace.Appearance.Font")));
            this.buttonReplace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonReplace, "buttonReplace");
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.WantDrawFocusRectangle = true;
            this.buttonReplace.Click += new EventHandler(this.buttonReplace_Click);
            // 
            // buttonRemoveAll
            // 
            resources.ApplyResources(this.buttonRemoveAll, "buttonRemoveAll");
            this.buttonRemoveAll.Appearance.Font = ((Font)(resources.GetObject("buttonRemoveAll.Appearance.Font")));
            this.buttonRemoveAll.Appearance.Options.UseFont = true;
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.WantDrawFocusRectangle = true;
            this.buttonRemoveAll.Click += new EventHandler(this.buttonRemoveAll_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.Appearance.Font = ((Font)(resources.GetObject("buttonAddAll.Appearance.Font")));
            this.buttonAddAll.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonAddAll, "buttonAddAll");
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.WantDrawFocusRectangle = true;
            this.buttonAddAll.Click += new EventHandler(this.buttonAddAll_Click);
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.editUsedTestVariantsSplitContainer);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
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
            // TestCaseVariantsEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCaseVariantsEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.testCaseVariantCombinationsEditForm_FormClosing);
            this.Load += new EventHandler(this.testCaseVariantCombinationsEditForm_Load);
            this.editUsedTestVariantsSplitContainer.Panel1.ResumeLayout(false);
            this.editUsedTestVariantsSplitContainer.Panel1.PerformLayout();
            this.editUsedTestVariantsSplitContainer.Panel2.ResumeLayout(false);
            this.editUsedTestVariantsSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editUsedTestVariantsSplitContainer)).EndInit();
            this.editUsedTestVariantsSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
