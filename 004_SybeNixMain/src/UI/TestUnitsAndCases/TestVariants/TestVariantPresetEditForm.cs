/*
 * Edits a test variant preset: its category, its name and a list of value combinations, where each
 * combination takes at most one value from each variant group. A caller passes the preset to
 * Initialize before the form loads. The Load handler then fills the available list with the values
 * of every test variant, grouped by variant name. It builds one column per variant in the assigned
 * list and loads the preset's stored combinations into it. Each assigned row carries its value
 * group and value collection in its Tag, which the add, remove and primary handlers read.
 * FillControlsToItem writes these rows back as the preset's value groups; it runs on OK, and
 * before the first addition when the preset is empty.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.LegacyUi;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessObjects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using System.Globalization;
using System.Linq;

#endregion

namespace SybeNix.Main.UI.TestUnitsAndCases.TestVariants
{
    /// <summary>
    /// Dialog that edits one TestVariantPreset. The available list on the right supplies values,
    /// the assigned list on the left holds the combinations, and the first tab holds the category
    /// and name fields.
    /// </summary>
    public class TestVariantPresetEditForm : ExtendedFormBase
    {
        #region Fields

        /// <summary>
        /// The item count label's text as loaded from resources, holding an "{ItemCount}"
        /// placeholder that updateItemCountLabel fills on each refresh. It stays null in design
        /// mode because the constructor skips the capture there.
        /// </summary>
        private readonly string _initialItemCountLabelText;
        /// <summary>
        /// Font that marks the primary combination row in the assigned list. It is set in
        /// InitiallyFillLists, so rows added before that call get no bold font.
        /// </summary>
        private System.Drawing.Font _boldFont;
        /// <summary>
        /// The preset being edited, given by Initialize. The form reads it in FillItemToControls
        /// and overwrites its name, category and value groups in FillControlsToItem.
        /// </summary>
        private TestVariantPreset _preset;
        /// <summary>
        /// Font that buttonSetPrimary_Click restores on a row that loses its primary mark.
        /// </summary>
        private System.Drawing.Font _regularFont;

        /// <summary>
        /// Container that Dispose releases. It is only disposed when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label11;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxName;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private System.Windows.Forms.ImageList imageList1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        /// <summary>
        /// Holds one row per combination. Its Tag is a MyTuple of the TestVariantPresetValueGroup
        /// and its TestVariantPresetValueCollection, and its columns come from the test variant
        /// titles.
        /// </summary>
        private SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl assignedVariantsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonAdd;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonAddAll;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemoveAll;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemove;
        /// <summary>
        /// Holds one checkable row per test variant value, with the TestVariantValue in the Tag.
        /// Rows are placed in ListViewGroups named after the parent variant, and the ItemChecked
        /// handler allows one checked row per group.
        /// </summary>
        private SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl availableVariantsListView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Its initial text is used as a template and is replaced on every count refresh.
        /// </summary>
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl itemCountLabel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSetPrimary;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private SybeNix.Main.UI.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid1;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit categoryComboBox;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl splitContainerControl1;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Sets the lazy product cache to its "not computed" sentinel and turns UpdateUI on before
        /// InitializeComponent runs. This order matters because designer property assignments can
        /// raise change events that reach UpdateUI.
        /// </summary>
        public TestVariantPresetEditForm ()
        {
            _maximumCartesianProduct = -1;
            _updateUIEnabled = true;

            // The label text is captured after InitializeComponent, so it is the resource-applied
            // text and not an empty default.
            InitializeComponent ();
            if (!DesignMode)
            {
                _initialItemCountLabelText = itemCountLabel.Text;
            }
        }

        /// <summary>
        /// Releases the components container when disposing, then lets the base form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #endregion

        #region Interface

        /// <summary>
        /// Only stores the reference; the form reads it when Load runs. Call this before the form
        /// is shown, because every fill and write-back step dereferences _preset.
        /// </summary>
        public void Initialize (TestVariantPreset variant)
        {
            _preset = variant;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Cache behind maximumCartesianProduct. Negative means not yet computed; the constructor
        /// sets it to -1.
        /// </summary>
        private int _maximumCartesianProduct;

        /// <summary>
        /// When false, UpdateUI skips all of its button-state work. buttonAddAll_Click clears it
        /// while many rows are added and sets it again in a finally block.
        /// </summary>
        private bool _updateUIEnabled;

        /// <summary>
        /// The product over the available list's groups, computed once on first read and then
        /// cached. Groups are only created while InitiallyFillLists adds values. A read before that
        /// would cache the empty product of 1, and that value would then stay for the life of the
        /// form.
        /// </summary>
        private int maximumCartesianProduct
        {
            get
            {
                if (_maximumCartesianProduct < 0)
                {
                    _maximumCartesianProduct = DoCalculateMaxCartesianProduct (availableVariantsListView.Groups);
                }
                return _maximumCartesianProduct;
            }
        }

        /// <summary>
        /// Recomputes enabled states from the current controls. OK needs a non-blank category and a
        /// non-blank name, and every editing button depends on OK being enabled. Add and Add all
        /// also require the assigned count to be below the project's
        /// TestVariantCombinationsAddMaximumAmount. With a maximum of 50 and 50 rows assigned, for
        /// example, both are disabled while Remove stays usable.
        /// </summary>
        protected override void UpdateUI ()
        {
            base.UpdateUI ();

            // Skipped during Add all so that the per-row change events do not recompute button
            // states for every inserted combination.
            if (_updateUIEnabled)
            {
                // Trim makes a name of only spaces count as empty, so such a name keeps OK
                // disabled.
                buttonOK.Enabled = !string.IsNullOrEmpty (categoryComboBox.Text.Trim ()) && !string.IsNullOrEmpty (textBoxName.Text.Trim ());
                buttonRemove.Enabled = buttonOK.Enabled && assignedVariantsListView.SelectedItems.Count > 0;
                buttonRemoveAll.Enabled = buttonOK.Enabled && assignedVariantsListView.Items.Count > 0;
                buttonAdd.Enabled = buttonOK.Enabled && assignedVariantsListView.Items.Count < Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount;
                // Because && short-circuits, maximumCartesianProduct is read here only when the
                // earlier conditions hold. If that product is already at or above the maximum, Add
                // all stays disabled even when the list is empty.
                buttonAddAll.Enabled = buttonOK.Enabled && availableVariantsListView.Items.Count > 0 && assignedVariantsListView.Items.Count < Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount && maximumCartesianProduct < Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount;

                // Set primary needs exactly one selected row, because its click handler reads
                // SelectedItems[0]. It stays disabled when that row is already primary.
                if (assignedVariantsListView.SelectedItems.Count == 1)
                {
                    // Every assigned row is built with this tuple type as its Tag, so the cast
                    // holds for rows made by FillItemToControls and by addOneItemCombination.
                    MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection> items = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>) assignedVariantsListView.SelectedItems[0].Tag;
                    buttonSetPrimary.Enabled = !items.Item1.IsPrimary;
                }
                else
                {
                    buttonSetPrimary.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs from the Load handler before FillItemToControls. It loads the fonts, the category
        /// choices, the optional information grid, the available values and the assigned list's
        /// columns. FillItemToControls and addOneItemCombination both need these columns to exist.
        /// </summary>
        protected override void InitiallyFillLists ()
        {
            base.InitiallyFillLists ();

            // The fonts are cached here so that row fonts can be switched without querying
            // SkinHelper each time.
            _boldFont = SkinHelper.StandardFontBold;
            _regularFont = SkinHelper.StandardFont;

            // The distinct category names become the combo box's drop-down choices. The user can
            // still type a new category because the UpdateUI check reads the combo's Text.
            categoryComboBox.Properties.Items.AddRange (Array.ConvertAll<string, object> (Host.Current.CurrentProject.TestVariantManager.GetAllDistinctTestVariantPresetCategoryNames ().ToArray (), x => x));

            // The preset's details are bound to the property grid only when
            // CheckHideInformationTabPage returns true for the information page.
            if (CheckHideInformationTabPage (informationTabPage))
            {
                BindInformationsToPropertyGrid (_preset, propertyGrid1);
            }

            // The variants are enumerated twice, once for the values and once for the columns.
            // Group order in the available list and column order in the assigned list therefore
            // both follow this sequence.
            var variants = Host.Current.CurrentProject.TestVariantManager.GetAllTestVariants ();

            foreach (var testVariant in variants)
            {
                var variantValues = testVariant.Values;

                foreach (var value in variantValues)
                {
                    // Each value creates its variant's group on first use, so group order is the
                    // order in which variant names first appear here.
                    addTestVariantValueToList (value);
                }
            }

            // build attributes columns

            assignedVariantsListView.Columns.Clear ();
            {
                // Each column gets one entry in ColumnTypes, all String, so the two arrays keep
                // the same length.
                var columnTypes = new List<Type> ();
                // Columns use the variant Title, while groups use the variant Name.
                // FindColumnWithText later matches a value's column by its variant's Title.
                foreach (var attribute in variants)
                {
                    // Clearing the columns above drops the column built in InitializeComponent, so
                    // only these variant columns remain.
                    ColumnHeader col = new ColumnHeader
                    {
                        Text = attribute.Title
                    };
                    assignedVariantsListView.Columns.Add (col);
                    columnTypes.Add (typeof (String));
                }
                // This is assigned after all columns are added, so its length matches the final
                // column count.
                assignedVariantsListView.ColumnTypes = columnTypes.ToArray ();
            }
        }

        /// <summary>
        /// Builds a row for one value in the available list and appends it. The row's group is
        /// found or created in the same list.
        /// </summary>
        private void addTestVariantValueToList (TestVariantValue value)
        {
            ListViewItem item = new ListViewItem ();
            updateTestVariantValueInList (availableVariantsListView, item, value);
            availableVariantsListView.Items.Add (item);
        }

        /// <summary>
        /// Writes the value's name into the first cell, puts the row into the group named after the
        /// parent variant, and stores the value in Tag. A value without a parent variant goes into
        /// a group with an empty header. Add and Add all later cast this Tag back to
        /// TestVariantValue.
        /// </summary>
        private static void updateTestVariantValueInList (ListView listView, ListViewItem item, TestVariantValue testVariantValue)
        {
            // Makes sure SubItems[0] exists before it is written.
            while (item.SubItems.Count < 1)
            {
                item.SubItems.Add (string.Empty);
            }

            TestVariant parentTestVariant = testVariantValue.TestVariant;
            {
                item.SubItems [0].Text = testVariantValue.Name;
                // Values whose variants share a Name end up in the same group, because the group
                // lookup matches the header text by ordinal comparison.
                item.Group = FindListViewGroupByName (listView, parentTestVariant == null ? string.Empty : parentTestVariant.Name);
                item.Tag = testVariantValue;
            }
        }

        /// <summary>
        /// Copies the preset into the controls: category, name, and one assigned row per stored
        /// value group. A group with no values shows the project's primary test case variant name
        /// in the first column and blank cells elsewhere. A non-empty group shows "-" in each
        /// column that none of its values fills. A stored primary group is drawn in bold.
        /// </summary>
        protected override void FillItemToControls ()
        {
            base.FillItemToControls ();

            // Setting these texts raises the change handlers, which call UpdateUI.
            categoryComboBox.Text = _preset.UICategoryName;
            textBoxName.Text = _preset.Name;

            ListViewItem item;
            string attributeTitle;

            // Rows follow the order of _preset.PresetValueGroups. FillControlsToItem later stores
            // them back in list order, which matters for the fallback primary choice.
            foreach (TestVariantPresetValueGroup valueGroup in _preset.PresetValueGroups)
            {
                TestVariantPresetValueCollection values = valueGroup.PresetValues;
                item = new ListViewItem ();
                // A row gets as many cells as the assigned list has columns, so that any column
                // index found below can be written.
                while (item.SubItems.Count < assignedVariantsListView.Columns.Count)
                {
                    item.SubItems.Add (values.Count <= 0 ? string.Empty : "-");
                }
                // The first cell is set separately because the padding loop only adds cells after
                // the first one, which the new item already has.
                item.SubItems [0].Text = values.Count <= 0 ? Host.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName () : "-";

                // Each value goes into the column whose header equals its variant's Title. For
                // example, a value "Windows" of a variant titled "OS" replaces the "-" in the OS
                // column.
                foreach (TestVariantPresetValue value in values)
                {
                    var parentTestVariant = value.TestVariantValue.TestVariant;
                    attributeTitle = parentTestVariant == null ? string.Empty : parentTestVariant.Title;
                    // FindColumnWithText returns null when no header matches, and the next line
                    // then dereferences the result. Every stored value's variant Title must
                    // therefore match a column built in InitiallyFillLists.
                    var existingColumn = FindColumnWithText (assignedVariantsListView, attributeTitle);
                    int col = existingColumn.Index;
                    item.SubItems [col].Text = value.TestVariantValue.Name;
                }
                // Only the primary row gets a font here; other rows keep the list's default font.
                if (valueGroup.IsPrimary)
                {
                    item.Font = _boldFont;
                }
                // The tuple keeps the group and the collection taken from the preset, so
                // FillControlsToItem stores the same objects back.
                item.Tag = new MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection> (valueGroup, values);
                assignedVariantsListView.Items.Add (item);
            }
        }

        /// <summary>
        /// Writes the controls back into the preset. It sets the category and name, calls
        /// StoreIfEmpty, removes all value groups, and then stores every assigned row's group and
        /// its values against the preset. Calling it again repeats the removal, so the stored
        /// groups always follow the current rows. If no row is primary, the first row is made
        /// primary; an empty list leaves no primary.
        /// </summary>
        protected override void FillControlsToItem ()
        {
            base.FillControlsToItem ();

            // The untrimmed texts are stored; UpdateUI only trims them for its check.
            _preset.UICategoryName = categoryComboBox.Text;
            _preset.Name = textBoxName.Text;

            // StoreIfEmpty comes before the rows are stored, so the groups below are attached to a
            // preset that StoreIfEmpty has just processed.
            _preset.StoreIfEmpty ();
            // Existing groups are dropped first, and every row is then stored again. Rows removed
            // in the form are therefore gone from the preset after this call.
            _preset.RemoveAllValueGroups ();

            // Tracks whether any row kept the primary flag, so that a preset with rows ends up
            // with a primary group.
            bool anyPrimaryFound = false;
            foreach (ListViewItem item in assignedVariantsListView.Items)
            {
                var itemValues = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>) item.Tag;
                // ResetID runs on every group before Store, including groups that came from the
                // preset and were just removed by RemoveAllValueGroups.
                itemValues.Item1.ResetID ();
                itemValues.Item1.Preset = _preset;
                // The group is stored before its values, so the values below point to a group that
                // has already been stored.
                itemValues.Item1.Store ();

                if (itemValues.Item1.IsPrimary)
                {
                    anyPrimaryFound = true;
                }

                // Each value is linked to its row's group and stored, so the group and its values
                // end up saved together.
                foreach (var v in itemValues.Item2)
                {
                    v.TestVariantPresetValueGroup = itemValues.Item1;
                    v.Store ();
                }
            }

            // Fallback: when nothing is marked primary and at least one row exists, the first row
            // in list order becomes primary and is stored again. The row's font is not changed
            // here.
            if (!anyPrimaryFound)
            {
                if (assignedVariantsListView.Items.Count > 0)
                {
                    // This row's group was already stored in the loop above, so it is stored a
                    // second time with IsPrimary set.
                    var items = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>) assignedVariantsListView.Items [0].Tag;
                    items.Item1.IsPrimary = true;
                    items.Item1.Store ();
                }
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Load order: restore the saved window state, center on the parent, give the available
        /// list its one String column type, fill the lists, fill the preset's rows, size the
        /// columns, focus the name, and refresh the buttons and count. The rows need the columns
        /// that InitiallyFillLists creates, so the two fill calls must stay in this order.
        /// </summary>
        private void testVariantEditForm_Load (object sender, EventArgs e)
        {
            // RestoreState here pairs with SaveState in the FormClosing handler.
            WinFormsPersistanceHelper.RestoreState (this);
            CenterToParent ();

            // The available list has one column, so it gets one column type.
            availableVariantsListView.ColumnTypes = new[]
            {
                typeof (String)
            };

            InitiallyFillLists ();
            FillItemToControls ();

            // The size handlers are called directly once the lists are filled, because the
            // assigned list only has its variant columns after InitiallyFillLists.
            availableVariantsListView_SizeChanged (null, null);
            attributesListView_SizeChanged (null, null);

            textBoxName.Focus ();

            // Button states are computed once the preset's rows and texts are in place.
            UpdateUI ();

            updateItemCountLabel ();
        }

        /// <summary>
        /// Puts the assigned row count into the label template and refreshes the buttons. Add, Add
        /// all, Remove and Remove all call it after changing rows, because the count affects Add,
        /// Add all and Remove all.
        /// </summary>
        private void updateItemCountLabel ()
        {
            // The count is formatted with the invariant culture. With 12 rows, a template
            // "{ItemCount} combinations" becomes "12 combinations".
            itemCountLabel.Text = _initialItemCountLabelText.Replace ("{ItemCount}", assignedVariantsListView.Items.Count.ToString (CultureInfo.InvariantCulture));
            UpdateUI ();
        }

        /// <summary>
        /// Saves the window state on every close, whether by OK, Cancel or the title bar.
        /// </summary>
        private void testVariantEditForm_FormClosing (object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState (this);
        }

        /// <summary>
        /// Writes the form back into the preset. The OK button's DialogResult is OK, so the form
        /// closes after this handler returns.
        /// </summary>
        private void buttonOK_Click (object sender, EventArgs e)
        {
            FillControlsToItem ();
        }

        /// <summary>
        /// Picking a category from the list changes the combo text that OK depends on.
        /// </summary>
        private void categoryComboBox_SelectedIndexChanged (object sender, EventArgs e)
        {
            UpdateUI ();
        }

        /// <summary>
        /// Wired to the combo's EditValueChanged event, so typed category text also updates the OK
        /// state.
        /// </summary>
        private void categoryComboBox_TextChanged (object sender, EventArgs e)
        {
            UpdateUI ();
        }

        /// <summary>
        /// The name decides whether OK and the editing buttons are enabled.
        /// </summary>
        private void textBoxName_TextChanged (object sender, EventArgs e)
        {
            UpdateUI ();
        }

        /// <summary>
        /// Selection in the assigned list decides Remove and Set primary.
        /// </summary>
        private void attributesListView_SelectedIndexChanged (object sender, EventArgs e)
        {
            UpdateUI ();
        }

        /// <summary>
        /// Gives every assigned column an equal share of the width. For 4 columns each fraction is
        /// 0.25; with no columns the array is empty.
        /// </summary>
        private void attributesListView_SizeChanged (object sender, EventArgs e)
        {
            List<double> list = new List<double> ();
            foreach (ColumnHeader _ in assignedVariantsListView.Columns)
            {
                list.Add (1.0 / assignedVariantsListView.Columns.Count);
            }
            // FormHelper.ResizeListViewColumns receives one fraction per column, in column order.
            FormHelper.ResizeListViewColumns (assignedVariantsListView, list.ToArray ());
        }

        /// <summary>
        /// A double-click removes the selected rows when Remove would be allowed. UpdateUI runs
        /// first so that buttonRemove.Enabled reflects the current selection before it is tested.
        /// </summary>
        private void attributesListView_DoubleClick (object sender, EventArgs e)
        {
            UpdateUI ();
            if (buttonRemove.Enabled)
            {
                buttonRemove.PerformClick ();
            }
        }

        /// <summary>
        /// Selection changes in the available list refresh the button states.
        /// </summary>
        private void sortingListViewControl1_SelectedIndexChanged (object sender, EventArgs e)
        {
            UpdateUI ();
        }

        /// <summary>
        /// The single value column takes 0.99 of the list width.
        /// </summary>
        private void availableVariantsListView_SizeChanged (object sender, EventArgs e)
        {
            FormHelper.ResizeListViewColumns (availableVariantsListView, 0.99);
        }

        /// <summary>
        /// Adds one combination made of the checked values, which hold at most one value per
        /// variant group because of the ItemChecked handler. A combination that is already assigned
        /// is rejected with an information message, and the count label is refreshed only on
        /// success.
        /// </summary>
        private void buttonAdd_Click (object sender, EventArgs e)
        {
            // An empty preset is written back and stored before the first combination is added.
            // This storage happens at once, so pressing Cancel afterwards does not undo it.
            if (_preset.IsEmpty)
            {
                FillControlsToItem ();
                _preset.StoreIfEmpty ();
            }

            // With nothing checked, the empty combination is offered; it is rejected if an
            // assigned row already has no values.
            if (addOneItemCombination (makeList (availableVariantsListView.CheckedItems)))
            {
                updateItemCountLabel ();
            }
            else
            {
                // Shown when addOneItemCombination returns false, which happens only for a
                // duplicate of an assigned row.
                MyMessageBox.Show (new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.SR_TestVariantPresetEditForm_buttonAddClick_CombinationWillNotBeAdded,
                    Caption = "SybeNix Management",
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Information
                });
            }
        }

        /// <summary>
        /// Copies the checked items into a List, so the combination can be enumerated without
        /// keeping a reference to the list view's live collection.
        /// </summary>
        private static IEnumerable<ListViewItem> makeList (ListView.CheckedListViewItemCollection items)
        {
            var result = new List<ListViewItem> ();
            foreach (ListViewItem item in items)
            {
                result.Add (item);
            }
            return result;
        }

        /// <summary>
        /// Reports whether any assigned row holds a value collection whose content equals the given
        /// one, as judged by HasSameContent. This check is what keeps Add and Add all from creating
        /// duplicate rows.
        /// </summary>
        private bool arePresetValuesPresent (TestVariantPresetValueCollection presetValues)
        {
            foreach (ListViewItem item in assignedVariantsListView.Items)
            {
                var itemPresetValues = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>) item.Tag;
                // The comparison is on the collections' content, so a new collection with the same
                // values counts as present even though its objects are new.
                if (presetValues.HasSameContent (itemPresetValues.Item2))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first column whose header text equals the given text exactly, using ordinal
        /// string equality.
        /// </summary>
        internal static ColumnHeader FindColumnWithText (ListView listView, string text)
        {
            foreach (ColumnHeader col in listView.Columns)
            {
                if (col.Text == text)
                {
                    return col;
                }
            }

            // Null when no header matches; callers here dereference the result without checking.
            return null;
        }

        /// <summary>
        /// Adds every combination that doAddAll generates, with the same empty-preset storage step
        /// as Add. Redraw is paused and UpdateUI is disabled for the bulk insert. The finally block
        /// turns UpdateUI back on and refreshes the count and buttons even if doAddAll returns
        /// early or throws.
        /// </summary>
        private void buttonAddAll_Click (object sender, EventArgs e)
        {
            if (_preset.IsEmpty)
            {
                FillControlsToItem ();
                _preset.StoreIfEmpty ();
            }

            // TemporaryRedrawPauser is a disposable scope around the bulk insert, and it ends when
            // the using block exits.
            using (new TemporaryRedrawPauser (assignedVariantsListView))
            {
                // Must be turned back on before updateItemCountLabel runs, because that method
                // calls UpdateUI.
                _updateUIEnabled = false;
                try
                {
                    doAddAll ();
                }
                finally
                {
                    // Re-enabled before the count refresh, so the final UpdateUI call does its
                    // full work.
                    _updateUIEnabled = true;
                    updateItemCountLabel ();
                }
            }
        }

        /// <summary>
        /// Multiplies TestCaseVariantsEditForm.Faculty of each group's item count. The count starts
        /// at 1, so a list with no groups gives 1. UpdateUI and doAddAll compare this product with
        /// the project's maximum and warning threshold.
        /// </summary>
        internal static int DoCalculateMaxCartesianProduct (ListViewGroupCollection groups)
        {
            int count = 1;
            foreach (ListViewGroup group in groups)
            {
                // The result is an int, and each group multiplies into it.
                count *= TestCaseVariantsEditForm.Faculty (group.Items.Count);
            }
            return count;
        }

        /// <summary>
        /// Generates combinations by brute force. Offsets 0 to max are combined across the groups.
        /// In each combination, offset k selects item k-1 of its group, and offsets that select no
        /// item leave that group out. Each resulting set of values is passed to
        /// addOneItemCombination, which drops duplicates. Adding stops with a warning once the
        /// assigned list reaches the project maximum.
        /// </summary>
        private void doAddAll ()
        {
            bool reallyAddAll;

            // Reading the property may compute and cache the product at this point.
            var possibleCombinationCount = maximumCartesianProduct;

            // At or above the warning threshold the user must confirm. No is the default button,
            // so pressing Enter cancels.
            if (possibleCombinationCount >= Host.Current.CurrentProject.Settings.TestVariantCombinationsAddWarningThreshold)
            {
                // Yes and No are shown with the texts of the Continue and Cancel resources, and
                // only Yes continues.
                reallyAddAll = (MyMessageBox.Show (new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = string.Format (Resources.SR_TestVariantPresetEditForm_doAddAll_Continue, possibleCombinationCount),
                    Caption = "SybeNix Management",
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                                                .SetButtonText (DialogResult.Yes, Resources.SR_Continue)
                                                .SetButtonText (DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes);
            }
            else
            {
                // Below the threshold, all combinations are added without asking.
                reallyAddAll = true;
            }

            // brute force algorithm: try all possibilities.

            if (reallyAddAll)
            {
                // find highest number of elements in a set

                int max = 0;

                // The largest group size bounds the offsets. With groups of 2 and 3 items, max is
                // 3.
                foreach (ListViewGroup group in availableVariantsListView.Groups)
                {
                    max = Math.Max (max, group.Items.Count);
                }

                // for each element number, find combinations where you could take all jokers and one joker extra
                var list = new List<int> ();

                // Builds the offsets 0..max inclusive, for example 0, 1, 2, 3 when max is 3.
                // Offset 0 maps to item index -1, so it stands for taking nothing from a group.
                for (int i = 0; i <= max; i++)
                {
                    list.Add (i);
                }

                // Chooser.Choose is asked for combinations of as many of these offsets as there
                // are groups. Each combination is read with one offset per group, in group order.
                var combinationList = Chooser.Choose<int> (list.ToArray (), availableVariantsListView.Groups.Count);

                // for each combination found, get all items from the base list

                addOneItemCombination (new List<ListViewItem> ());
                // The empty combination was passed in just before this loop, so it is added first
                // unless an assigned row already has no values. Traced with groups of 2 and 3
                // items, the combination (0, 2) gives item 1 of the second group only. The
                // combination (3, 1) asks for item 2 of the first group, which has only items 0
                // and 1, so that group is skipped and item 0 of the second group is used.
                foreach (var combination in combinationList)
                {
                    var sourceItems = new List<ListViewItem> ();
                    int groupIndex = 0;
                    foreach (var offset in combination)
                    {
                        // getItemAtIndex returns null for index -1 and for any index past the
                        // group's end, and both cases simply leave the group out.
                        var item = getItemAtIndex (groupIndex, offset - 1);
                        if (item != null)
                        {
                            sourceItems.Add (item);
                        }
                        groupIndex++;
                    }

                    // The limit is checked before each add, so the list stops exactly at
                    // TestVariantCombinationsAddMaximumAmount rows. The warning appears when one
                    // more combination was still pending.
                    if (assignedVariantsListView.Items.Count >= Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount)
                    {
                        MyMessageBox.Show (new MyMessageBoxInformation
                        {
                            Owner = this,
                            Text = string.Format (Resources.SR_TestVariantPresetEditForm_doAddAll_Added, Host.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount),
                            Caption = "SybeNix Management",
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Warning
                        });

                        // Leaving here still runs the finally block in buttonAddAll_Click, which
                        // restores UpdateUI and the count label.
                        return;
                    }

                    // The boolean result is ignored, so duplicates are skipped silently during Add
                    // all.
                    addOneItemCombination (sourceItems);
                }
            }
        }

        /// <summary>
        /// Returns the item at itemIndex within the group at groupIndex of the available list, or
        /// null when either index is out of range. doAddAll uses this null as "take nothing from
        /// this group".
        /// </summary>
        private ListViewItem getItemAtIndex (int groupIndex, int itemIndex)
        {
            // Valid group indexes are 0 to Groups.Count - 1.
            if (groupIndex < 0 || groupIndex > availableVariantsListView.Groups.Count - 1)
            {
                return null;
            }
            // Negative indexes, such as -1 from offset 0, and indexes past the last item both
            // return null.
            if (itemIndex < 0 || itemIndex > availableVariantsListView.Groups [groupIndex].Items.Count - 1)
            {
                return null;
            }
            return availableVariantsListView.Groups [groupIndex].Items [itemIndex];
        }

        /// <summary>
        /// Turns a set of available rows into a new value group with one preset value per row. It
        /// returns false when an assigned row already has the same content. Otherwise it appends a
        /// row laid out as in FillItemToControls, selects it, and returns true. A null input adds
        /// nothing and still returns true, so the caller shows no message.
        /// </summary>
        private bool addOneItemCombination (IEnumerable<ListViewItem> sourceItems)
        {
            if (sourceItems != null)
            {
                // construct new items

                TestVariantPresetValueGroup valueGroupObject = Host.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPresetValueGroup ();

                // The new group and a new collection are paired in the same tuple shape that every
                // assigned row's Tag uses.
                var values = new MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection> (valueGroupObject, new TestVariantPresetValueCollection ());
                // A new preset value is created for each source row and points to that row's
                // TestVariantValue. These objects are not stored here; FillControlsToItem stores
                // them on OK.
                foreach (var sourceItem in sourceItems)
                {
                    // Source rows come from the available list, whose Tag is always a
                    // TestVariantValue.
                    var value = (TestVariantValue) sourceItem.Tag;
                    var presetValue = Host.Current.CurrentProject.TestVariantManager.CreateNewTestVariantPresetValue ();
                    {
                        presetValue.TestVariantValue = value;
                    }
                    values.Item2.Add (presetValue);
                }

                // check if exists

                if (arePresetValuesPresent (values.Item2))
                {
                    // exists, so do nothing
                    return false;
                }

                // dont exist, so continue

                var item = new ListViewItem ();
                // Padding and the first cell follow the same rules as in FillItemToControls, so
                // new and loaded rows look alike. An empty combination shows the primary test case
                // variant name.
                while (item.SubItems.Count < assignedVariantsListView.Columns.Count)
                {
                    item.SubItems.Add (values.Item2.Count <= 0 ? string.Empty : "-");
                }
                // For a non-empty combination, column 0 is "-" here until the loop below fills it
                // from a value of that column's variant.
                item.SubItems [0].Text = values.Item2.Count <= 0 ? Host.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName () : "-";

                foreach (TestVariantPresetValue value in values.Item2)
                {
                    var testVariant = value.TestVariantValue.TestVariant;
                    string attributeTitle = (testVariant == null) ? string.Empty : testVariant.Title;
                    // As in FillItemToControls, the result is dereferenced without a null check,
                    // so the value's variant Title must match a column header.
                    int col = FindColumnWithText (assignedVariantsListView, attributeTitle).Index;
                    item.SubItems [col].Text = value.TestVariantValue.Name;
                }

                // Bold is applied only if the newly created group already reports IsPrimary.
                if (values.Item1.IsPrimary)
                {
                    item.Font = _boldFont;
                }
                // The row keeps the unstored group and values until FillControlsToItem stores
                // them.
                item.Tag = values;
                assignedVariantsListView.Items.Add (item);
                // The new row is selected, which also affects the Remove and Set primary states on
                // the next UpdateUI.
                ExtendedListViewControl.SafeSelectSingleItem (item);

                return true;
            }

            // Reached only when sourceItems is null.
            return true; // anyway
        }

        /// <summary>
        /// Removes the selected rows from the assigned list. The preset itself only changes when
        /// FillControlsToItem runs later.
        /// </summary>
        private void buttonRemove_Click (object sender, EventArgs e)
        {
            using (new TemporaryRedrawPauser (assignedVariantsListView))
            {
                // Row removal is done inside a redraw pause so the list repaints once.
                foreach (ListViewItem item in assignedVariantsListView.SelectedItems)
                {
                    item.Remove ();
                }
            }
            // Refreshes the count and button states after the removal.
            updateItemCountLabel ();
        }

        /// <summary>
        /// Removes every assigned row. On OK the preset will then keep no value groups, because
        /// FillControlsToItem removes all groups before storing the rows.
        /// </summary>
        private void buttonRemoveAll_Click (object sender, EventArgs e)
        {
            assignedVariantsListView.Items.Clear ();
            updateItemCountLabel ();
        }

        /// <summary>
        /// Makes the check boxes within a group behave like a radio set. Checking a row unchecks
        /// every other checked row in the same group, so Add builds a combination with at most one
        /// value per variant group. Unchecking a row changes nothing else.
        /// </summary>
        private void availableVariantsListView_ItemChecked (object sender, ItemCheckedEventArgs e)
        {
            UpdateUI ();

            // Only a newly checked row triggers the clearing; the uncheck events raised by the
            // loop below fail this test, so there is no recursion.
            if (e.Item.Checked)
            {
                // Every available row is placed in a group when it is added, so e.Item.Group is
                // set here.
                foreach (ListViewItem x in e.Item.Group.Items)
                {
                    // Rows are compared by Index so the row that was just checked is left alone.
                    if (x.Checked && x.Index != e.Item.Index)
                    {
                        x.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the buttons before the check state change is applied.
        /// </summary>
        private void availableVariantsListView_ItemCheck (object sender, ItemCheckEventArgs e)
        {
            UpdateUI ();
        }

        /// <summary>
        /// Moves the primary mark to the single selected row. The flag and bold font are cleared
        /// from all rows first, then set on the selected row. At most one row is primary
        /// afterwards, and the change reaches storage when FillControlsToItem runs.
        /// </summary>
        private void buttonSetPrimary_Click (object sender, EventArgs e)
        {
            using (new TemporaryRedrawPauser (assignedVariantsListView))
            {
                // Previous primaries are cleared in the row objects as well as in the font, so
                // FillControlsToItem stores exactly one primary group.
                foreach (ListViewItem item in assignedVariantsListView.Items)
                {
                    MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection> testVariantPresetValueGroup = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>) item.Tag;

                    if (testVariantPresetValueGroup.Item1.IsPrimary)
                    {
                        item.Font = _regularFont;
                        testVariantPresetValueGroup.Item1.IsPrimary = false;
                    }
                }

                // UpdateUI enables this button only when exactly one row is selected, so index 0
                // is the chosen row.
                ListViewItem newPrimaryItem = assignedVariantsListView.SelectedItems [0];

                MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection> newPrimaryItemValues = (MyTuple<TestVariantPresetValueGroup, TestVariantPresetValueCollection>) newPrimaryItem.Tag;

                // The new primary is set after the clearing loop, so it cannot be cleared again by
                // that loop.
                newPrimaryItemValues.Item1.IsPrimary = true;
                newPrimaryItem.Font = _boldFont;
            }
            UpdateUI ();
        }

        /// <summary>
        /// Focus is set again once the form is visible, because the focus call made during Load may
        /// not stick before the form is shown.
        /// </summary>
        private void TestVariantPresetEditForm_Shown (object sender, EventArgs e)
        {
            textBoxName.Focus ();
        }

        /// <summary>
        /// Finds a group whose header equals name by ordinal comparison, or appends a new group
        /// with that header and returns it. The result is never null, and repeated calls with the
        /// same name reuse one group, so all values of a variant land together.
        /// </summary>
        internal static ListViewGroup FindListViewGroupByName (ListView listView, string name)
        {
            foreach (ListViewGroup group in listView.Groups)
            {
                // Ordinal comparison is case-sensitive, so names that differ only in case get
                // separate groups.
                if (String.CompareOrdinal (group.Header, name) == 0)
                {
                    return group;
                }
            }

            // New groups are appended, so group order follows the order in which names are first
            // requested.
            var newGroup = new ListViewGroup
            {
                Header = name
            };

            listView.Groups.Add (newGroup);
            return newGroup;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and layout from the form's resources and wires their events. Layout
        /// is suspended at the start and resumed at the end, with each BeginInit matched by an
        /// EndInit.
        /// </summary>
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (TestVariantPresetEditForm));
            this.splitContainerControl1 = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl ();
            this.buttonSetPrimary = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton ();
            this.itemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl ();
            this.assignedVariantsListView = new SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl ();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader ();
            this.availableVariantsListView = new SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl ();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader ();
            this.buttonAdd = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton ();
            this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton ();
            this.buttonAddAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton ();
            this.buttonRemoveAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton ();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl ();
            this.label11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl ();
            this.textBoxName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit ();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl ();
            this.imageList1 = new System.Windows.Forms.ImageList ();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton ();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton ();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl ();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl ();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage ();
            this.categoryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit ();
            this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage ();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage ();
            this.propertyGrid1 = new SybeNix.Main.UI.Helper.ExtendedControl.ExtendedPropertyGridControl ();
            ((System.ComponentModel.ISupportInitialize) (this.splitContainerControl1)).BeginInit ();
            this.splitContainerControl1.Panel1.SuspendLayout ();
            this.splitContainerControl1.Panel2.SuspendLayout ();
            this.splitContainerControl1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.textBoxName.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).BeginInit ();
            this.panelControl1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.xtraTabControl1)).BeginInit ();
            this.xtraTabControl1.SuspendLayout ();
            this.xtraTabPage1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.categoryComboBox.Properties)).BeginInit ();
            this.xtraTabPage2.SuspendLayout ();
            this.informationTabPage.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources (this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.BackColor = System.Drawing.Color.FromArgb (235, 236, 239);
            // Panel2, which holds the available list and the add and remove buttons, keeps its
            // size when the split container resizes.
            this.splitContainerControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            resources.ApplyResources (this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.Controls.Add (this.buttonSetPrimary);
            this.splitContainerControl1.Panel1.Controls.Add (this.itemCountLabel);
            this.splitContainerControl1.Panel1.Controls.Add (this.assignedVariantsListView);
            // 
            // splitContainerControl1.Panel2
            // 
            resources.ApplyResources (this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add (this.availableVariantsListView);
            this.splitContainerControl1.Panel2.Controls.Add (this.buttonAdd);
            this.splitContainerControl1.Panel2.Controls.Add (this.buttonRemove);
            this.splitContainerControl1.Panel2.Controls.Add (this.buttonAddAll);
            this.splitContainerControl1.Panel2.Controls.Add (this.buttonRemoveAll);
            this.splitContainerControl1.Panel2.Controls.Add (this.label3);
            // 
            // buttonSetPrimary
            // 
            resources.ApplyResources (this.buttonSetPrimary, "buttonSetPrimary");
            this.buttonSetPrimary.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("buttonSetPrimary.Appearance.Font")));
            this.buttonSetPrimary.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("buttonSetPrimary.Appearance.GradientMode")));
            this.buttonSetPrimary.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("buttonSetPrimary.Appearance.Image")));
            this.buttonSetPrimary.Appearance.Options.UseFont = true;
            this.buttonSetPrimary.Name = "buttonSetPrimary";
            this.buttonSetPrimary.WantDrawFocusRectangle = true;
            this.buttonSetPrimary.Click += new System.EventHandler (this.buttonSetPrimary_Click);
            // 
            // itemCountLabel
            // 
            resources.ApplyResources (this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Appearance.DisabledImage = ((System.Drawing.Image) (resources.GetObject ("itemCountLabel.Appearance.DisabledImage")));
            this.itemCountLabel.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("itemCountLabel.Appearance.Font")));
            this.itemCountLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("itemCountLabel.Appearance.GradientMode")));
            this.itemCountLabel.Appearance.HoverImage = ((System.Drawing.Image) (resources.GetObject ("itemCountLabel.Appearance.HoverImage")));
            this.itemCountLabel.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("itemCountLabel.Appearance.Image")));
            this.itemCountLabel.Appearance.PressedImage = ((System.Drawing.Image) (resources.GetObject ("itemCountLabel.Appearance.PressedImage")));
            this.itemCountLabel.Name = "itemCountLabel";
            // 
            // assignedVariantsListView
            // 
            resources.ApplyResources (this.assignedVariantsListView, "assignedVariantsListView");
            // AutoCheckSelected is a setting of ExtendedListViewControl, applied to both lists.
            this.assignedVariantsListView.AutoCheckSelected = true;
            this.assignedVariantsListView.Columns.AddRange (new System.Windows.Forms.ColumnHeader[]
            {
                this.columnHeader1
            });
            // Left null here; InitiallyFillLists assigns the String types once the variant columns
            // exist.
            this.assignedVariantsListView.ColumnTypes = null;
            this.assignedVariantsListView.FullRowSelect = true;
            this.assignedVariantsListView.HideSelection = false;
            this.assignedVariantsListView.Name = "assignedVariantsListView";
            this.assignedVariantsListView.ShowItemToolTips = true;
            this.assignedVariantsListView.UseCompatibleStateImageBehavior = false;
            this.assignedVariantsListView.UseTriStateCheckBoxes = false;
            this.assignedVariantsListView.View = System.Windows.Forms.View.Details;
            this.assignedVariantsListView.SelectedIndexChanged += new System.EventHandler (this.attributesListView_SelectedIndexChanged);
            this.assignedVariantsListView.SizeChanged += new System.EventHandler (this.attributesListView_SizeChanged);
            this.assignedVariantsListView.DoubleClick += new System.EventHandler (this.attributesListView_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources (this.columnHeader1, "columnHeader1");
            // 
            // availableVariantsListView
            // 
            resources.ApplyResources (this.availableVariantsListView, "availableVariantsListView");
            this.availableVariantsListView.AutoCheckSelected = true;
            // Check boxes are what Add reads through CheckedItems.
            this.availableVariantsListView.CheckBoxes = true;
            this.availableVariantsListView.Columns.AddRange (new System.Windows.Forms.ColumnHeader[]
            {
                this.columnHeader2
            });
            this.availableVariantsListView.ColumnTypes = null;
            this.availableVariantsListView.FullRowSelect = true;
            this.availableVariantsListView.HideSelection = false;
            // Only one available row can be selected at a time; checking several rows is handled
            // separately by the check boxes.
            this.availableVariantsListView.MultiSelect = false;
            this.availableVariantsListView.Name = "availableVariantsListView";
            this.availableVariantsListView.ShowItemToolTips = true;
            this.availableVariantsListView.UseCompatibleStateImageBehavior = false;
            this.availableVariantsListView.UseTriStateCheckBoxes = false;
            this.availableVariantsListView.View = System.Windows.Forms.View.Details;
            // ItemCheck fires before a row's check state changes, and ItemChecked fires after.
            // Both handlers refresh the buttons, and the second one enforces one check per group.
            this.availableVariantsListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler (this.availableVariantsListView_ItemCheck);
            this.availableVariantsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler (this.availableVariantsListView_ItemChecked);
            // Selection changes in the available list go to the
            // sortingListViewControl1_SelectedIndexChanged handler.
            this.availableVariantsListView.SelectedIndexChanged += new System.EventHandler (this.sortingListViewControl1_SelectedIndexChanged);
            this.availableVariantsListView.SizeChanged += new System.EventHandler (this.availableVariantsListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources (this.columnHeader2, "columnHeader2");
            // 
            // buttonAdd
            // 
            resources.ApplyResources (this.buttonAdd, "buttonAdd");
            this.buttonAdd.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("buttonAdd.Appearance.Font")));
            this.buttonAdd.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("buttonAdd.Appearance.GradientMode")));
            this.buttonAdd.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("buttonAdd.Appearance.Image")));
            this.buttonAdd.Appearance.Options.UseFont = true;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.WantDrawFocusRectangle = true;
            this.buttonAdd.Click += new System.EventHandler (this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources (this.buttonRemove, "buttonRemove");
            this.buttonRemove.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("buttonRemove.Appearance.Font")));
            this.buttonRemove.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("buttonRemove.Appearance.GradientMode")));
            this.buttonRemove.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("buttonRemove.Appearance.Image")));
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new System.EventHandler (this.buttonRemove_Click);
            // 
            // buttonAddAll
            // 
            resources.ApplyResources (this.buttonAddAll, "buttonAddAll");
            this.buttonAddAll.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("buttonAddAll.Appearance.Font")));
            this.buttonAddAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("buttonAddAll.Appearance.GradientMode")));
            this.buttonAddAll.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("buttonAddAll.Appearance.Image")));
            this.buttonAddAll.Appearance.Options.UseFont = true;
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.WantDrawFocusRectangle = true;
            this.buttonAddAll.Click += new System.EventHandler (this.buttonAddAll_Click);
            // 
            // buttonRemoveAll
            // 
            resources.ApplyResources (this.buttonRemoveAll, "buttonRemoveAll");
            this.buttonRemoveAll.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("buttonRemoveAll.Appearance.Font")));
            this.buttonRemoveAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("buttonRemoveAll.Appearance.GradientMode")));
            this.buttonRemoveAll.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("buttonRemoveAll.Appearance.Image")));
            this.buttonRemoveAll.Appearance.Options.UseFont = true;
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.WantDrawFocusRectangle = true;
            this.buttonRemoveAll.Click += new System.EventHandler (this.buttonRemoveAll_Click);
            // 
            // label3
            // 
            resources.ApplyResources (this.label3, "label3");
            this.label3.Appearance.DisabledImage = ((System.Drawing.Image) (resources.GetObject ("label3.Appearance.DisabledImage")));
            this.label3.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("label3.Appearance.Font")));
            this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("label3.Appearance.GradientMode")));
            this.label3.Appearance.HoverImage = ((System.Drawing.Image) (resources.GetObject ("label3.Appearance.HoverImage")));
            this.label3.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("label3.Appearance.Image")));
            this.label3.Appearance.PressedImage = ((System.Drawing.Image) (resources.GetObject ("label3.Appearance.PressedImage")));
            this.label3.Name = "label3";
            // 
            // label11
            // 
            resources.ApplyResources (this.label11, "label11");
            this.label11.Appearance.DisabledImage = ((System.Drawing.Image) (resources.GetObject ("label11.Appearance.DisabledImage")));
            this.label11.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("label11.Appearance.Font")));
            this.label11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("label11.Appearance.GradientMode")));
            this.label11.Appearance.HoverImage = ((System.Drawing.Image) (resources.GetObject ("label11.Appearance.HoverImage")));
            this.label11.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("label11.Appearance.Image")));
            this.label11.Appearance.PressedImage = ((System.Drawing.Image) (resources.GetObject ("label11.Appearance.PressedImage")));
            this.label11.Name = "label11";
            // 
            // textBoxName
            // 
            resources.ApplyResources (this.textBoxName, "textBoxName");
            this.textBoxName.Bold = false;
            this.textBoxName.CueText = null;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Properties.AccessibleDescription = resources.GetString ("textBoxName.Properties.AccessibleDescription");
            this.textBoxName.Properties.AccessibleName = resources.GetString ("textBoxName.Properties.AccessibleName");
            this.textBoxName.Properties.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("textBoxName.Properties.Appearance.Font")));
            this.textBoxName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("textBoxName.Properties.Appearance.GradientMode")));
            this.textBoxName.Properties.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("textBoxName.Properties.Appearance.Image")));
            this.textBoxName.Properties.Appearance.Options.UseFont = true;
            this.textBoxName.Properties.AutoHeight = ((bool) (resources.GetObject ("textBoxName.Properties.AutoHeight")));
            this.textBoxName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType) (resources.GetObject ("textBoxName.Properties.Mask.AutoComplete")));
            this.textBoxName.Properties.Mask.BeepOnError = ((bool) (resources.GetObject ("textBoxName.Properties.Mask.BeepOnError")));
            this.textBoxName.Properties.Mask.EditMask = resources.GetString ("textBoxName.Properties.Mask.EditMask");
            this.textBoxName.Properties.Mask.IgnoreMaskBlank = ((bool) (resources.GetObject ("textBoxName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType) (resources.GetObject ("textBoxName.Properties.Mask.MaskType")));
            this.textBoxName.Properties.Mask.PlaceHolder = ((char) (resources.GetObject ("textBoxName.Properties.Mask.PlaceHolder")));
            this.textBoxName.Properties.Mask.SaveLiteral = ((bool) (resources.GetObject ("textBoxName.Properties.Mask.SaveLiteral")));
            this.textBoxName.Properties.Mask.ShowPlaceHolders = ((bool) (resources.GetObject ("textBoxName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxName.Properties.Mask.UseMaskAsDisplayFormat = ((bool) (resources.GetObject ("textBoxName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxName.Properties.NullValuePrompt = resources.GetString ("textBoxName.Properties.NullValuePrompt");
            this.textBoxName.Properties.NullValuePromptShowForEmptyValue = ((bool) (resources.GetObject ("textBoxName.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxName.TextChanged += new System.EventHandler (this.textBoxName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources (this.label2, "label2");
            this.label2.Appearance.DisabledImage = ((System.Drawing.Image) (resources.GetObject ("label2.Appearance.DisabledImage")));
            this.label2.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = ((System.Drawing.Image) (resources.GetObject ("label2.Appearance.HoverImage")));
            this.label2.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("label2.Appearance.Image")));
            this.label2.Appearance.PressedImage = ((System.Drawing.Image) (resources.GetObject ("label2.Appearance.PressedImage")));
            this.label2.Name = "label2";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject ("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // Assigns key names to the first three images of imageList1.
            this.imageList1.Images.SetKeyName (0, "information.png");
            this.imageList1.Images.SetKeyName (1, "pill_blue.png");
            this.imageList1.Images.SetKeyName (2, "pill_yellow.png");
            // 
            // buttonCancel
            // 
            resources.ApplyResources (this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            // Cancel closes the form through its DialogResult without calling FillControlsToItem.
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources (this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            // Because DialogResult is OK, a click runs buttonOK_Click and then closes the form
            // with OK.
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler (this.buttonOK_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources (this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject ("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add (this.xtraTabControl1);
            this.panelControl1.Controls.Add (this.buttonCancel);
            this.panelControl1.Controls.Add (this.buttonOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources (this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font) (resources.GetObject ("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("xtraTabControl1.AppearancePage.Header.GradientMode")));
            this.xtraTabControl1.AppearancePage.Header.Image = ((System.Drawing.Image) (resources.GetObject ("xtraTabControl1.AppearancePage.Header.Image")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            // The first tab, with category and name, is selected when the form opens.
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange (new DevExpress.XtraTab.XtraTabPage[]
            {
                this.xtraTabPage1,
                this.xtraTabPage2,
                this.informationTabPage
            });
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources (this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add (this.categoryComboBox);
            this.xtraTabPage1.Controls.Add (this.label11);
            this.xtraTabPage1.Controls.Add (this.label2);
            this.xtraTabPage1.Controls.Add (this.textBoxName);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // categoryComboBox
            // 
            resources.ApplyResources (this.categoryComboBox, "categoryComboBox");
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Properties.AccessibleDescription = resources.GetString ("categoryComboBox.Properties.AccessibleDescription");
            this.categoryComboBox.Properties.AccessibleName = resources.GetString ("categoryComboBox.Properties.AccessibleName");
            this.categoryComboBox.Properties.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("categoryComboBox.Properties.Appearance.Font")));
            this.categoryComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("categoryComboBox.Properties.Appearance.GradientMode")));
            this.categoryComboBox.Properties.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("categoryComboBox.Properties.Appearance.Image")));
            this.categoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.categoryComboBox.Properties.AutoHeight = ((bool) (resources.GetObject ("categoryComboBox.Properties.AutoHeight")));
            this.categoryComboBox.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton (((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject ("categoryComboBox.Properties.Buttons"))))
            });
            // The category drop-down shows up to 20 rows before it scrolls.
            this.categoryComboBox.Properties.DropDownRows = 20;
            this.categoryComboBox.Properties.NullValuePrompt = resources.GetString ("categoryComboBox.Properties.NullValuePrompt");
            this.categoryComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool) (resources.GetObject ("categoryComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler (this.categoryComboBox_SelectedIndexChanged);
            // EditValueChanged is wired to the TextChanged handler, so category edits refresh the
            // OK state.
            this.categoryComboBox.EditValueChanged += new System.EventHandler (this.categoryComboBox_TextChanged);
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources (this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add (this.splitContainerControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // informationTabPage
            // 
            resources.ApplyResources (this.informationTabPage, "informationTabPage");
            this.informationTabPage.Controls.Add (this.propertyGrid1);
            this.informationTabPage.Name = "informationTabPage";
            // 
            // propertyGrid1
            // 
            resources.ApplyResources (this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("propertyGrid1.Appearance.Font")));
            this.propertyGrid1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("propertyGrid1.Appearance.GradientMode")));
            this.propertyGrid1.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("propertyGrid1.Appearance.Image")));
            this.propertyGrid1.Appearance.Options.UseFont = true;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.SelectedObjects = new object[0];
            // 
            // TestVariantPresetEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources (this, "$this");
            this.Appearance.Font = ((System.Drawing.Font) (resources.GetObject ("TestVariantPresetEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject ("TestVariantPresetEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image) (resources.GetObject ("TestVariantPresetEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add (this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestVariantPresetEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            // Closing, Load and Shown drive state saving, the initial fill and the final focus.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.testVariantEditForm_FormClosing);
            this.Load += new System.EventHandler (this.testVariantEditForm_Load);
            this.Shown += new System.EventHandler (this.TestVariantPresetEditForm_Shown);
            this.splitContainerControl1.Panel1.ResumeLayout (false);
            this.splitContainerControl1.Panel1.PerformLayout ();
            this.splitContainerControl1.Panel2.ResumeLayout (false);
            this.splitContainerControl1.Panel2.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.splitContainerControl1)).EndInit ();
            this.splitContainerControl1.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize) (this.textBoxName.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).EndInit ();
            this.panelControl1.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize) (this.xtraTabControl1)).EndInit ();
            this.xtraTabControl1.ResumeLayout (false);
            this.xtraTabPage1.ResumeLayout (false);
            this.xtraTabPage1.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.categoryComboBox.Properties)).EndInit ();
            this.xtraTabPage2.ResumeLayout (false);
            this.informationTabPage.ResumeLayout (false);
            this.ResumeLayout (false);
        }

        #endregion
    }
}
