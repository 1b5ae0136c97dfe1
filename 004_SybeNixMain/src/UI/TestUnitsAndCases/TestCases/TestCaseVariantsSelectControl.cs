/*
 * Lets the user pick one variant of a test case from a combo box, mark a variant as primary, edit
 * the variant list in a dialog, or make the variants match a project preset. Initialize stores the
 * test case and calls refillList, which wraps each variant in a CbiWrapper4 and marks primary ones
 * with a bullet through makeBold. Combo box changes are forwarded as SelectedIndexChanging, then
 * SelectedIndexChanged, and during the first event SelectedTestCaseVariant still returns the old
 * variant. Before the list is edited or a preset is applied, NeedStoreTestCase is raised. The
 * selected index is saved when the form closes and restored by Initialize when no variant is
 * given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.Code.AppHost;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.Common;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases
{
    public partial class TestCaseVariantsSelectControl : ExtendedUserControlBase
    {
        #region Constructor

        public TestCaseVariantsSelectControl()
        {
            // Starting at -1 makes SelectedTestCaseVariant return null during a changing event
            // that comes before any selection was recorded.
            _previousSelectedIndex = -1;

            InitializeComponent();

            // The menu font is applied only at run time, and only after InitializeComponent has
            // created the menu.
            if (!DesignMode)
                ExtendedFormBase.ApplyFontToContextMenuStrip(contextMenuStrip);
        }

        #endregion Constructor

        #region Fields

        /// <summary>
        /// Index of the item that was selected before the current change. It is updated only after
        /// SelectedIndexChanging has fired, so handlers of that event still see the old item here.
        /// </summary>
        private int _previousSelectedIndex;
        /// <summary>
        /// Set by refillList so the combo box events raised while items are rebuilt are not
        /// forwarded at all.
        /// </summary>
        private bool _ignoreSelectedIndexChanged;
        private bool _allowEdit = false;
        private bool _allowPreset = false;
        /// <summary>
        /// True only while SelectedIndexChanging handlers run. It makes the SelectedTestCaseVariant
        /// getter read the old item and makes its setter throw.
        /// </summary>
        private bool _isChangingEvent;
        /// <summary>
        /// True during Initialize. It suppresses only SelectedIndexChanging; SelectedIndexChanged
        /// is still forwarded.
        /// </summary>
        private bool _isInitializing;
        /// <summary>
        /// Filled lazily by PrimaryTestCaseVariant and replaced by
        /// setAsPrimaryToolStripMenuItem_Click.
        /// </summary>
        private TestCaseVariant _primaryTestCaseVariant;
        private TestCase _testCase;

        #endregion Fields

        #region Public Properties

        public bool AllowPreset
        {
            get
            {
                return _allowPreset;
            }
            set
            {
                _allowPreset = value;
                 // Reapplies the flag to the preset menu item right away.
                 UpdateUI();
            }
        }

        public bool AllowEdit
        {
            get
            {
                return _allowEdit;
            }
            set
            {
                _allowEdit = value;
                 // Reapplies the flag to the edit list menu item right away.
                 UpdateUI();
            }
        }

        /// <summary>
        /// Hidden from the designer and never serialized, because it depends on a loaded test case.
        /// It returns null in design mode.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TestCaseVariant SelectedTestCaseVariant 
        {
            get
            {
                if (DesignMode)
                    return null;

                if (_isChangingEvent)
                {
                    // While a changing event runs, the answer is the variant at the previous
                    // index. An index of -1, or one past the end after a refill, gives null.
                    if (_previousSelectedIndex < 0 || _previousSelectedIndex >= variantsComboBox.Properties.Items.Count)
                        return null;
                    CbiWrapper4 cbiWrapper = (CbiWrapper4)variantsComboBox.Properties.Items[_previousSelectedIndex];
                    TestCaseVariant testCaseVariant = cbiWrapper.Tag;
                    if (testCaseVariant == null)
                        return null;

                    return testCaseVariant;
                }
                else
                {
                    // Outside a changing event the current combo box item is unwrapped; no
                    // selection or a foreign item gives null.
                    object selectedItem = variantsComboBox.SelectedItem;
                    if (selectedItem == null)
                        return null;
                    CbiWrapper4 cbiWrapper = selectedItem as CbiWrapper4;
                    if (cbiWrapper == null)
                        return null;
                    return cbiWrapper.Tag;
                }
            }

            set
            {
                if (!DesignMode)
                {
                    // Changing the selection from inside a SelectedIndexChanging handler is
                    // refused with ArgumentException.
                    if (_isChangingEvent)
                        throw new ArgumentException();

                    if (value == null)
                    {
                        variantsComboBox.SelectedIndex = -1;
                        return;
                    }
                    if (variantsComboBox.Properties.Items.Count <= 0)
                    {
                        variantsComboBox.SelectedIndex = -1;
                        return;
                    }

                    // Variants are matched by ID, not by reference, so a separately loaded object
                    // with the same ID still selects its item. The first match wins; with no match
                    // the selection is cleared below.
                    foreach (CbiWrapper4 cbiWrapper in variantsComboBox.Properties.Items)
                    {
                        TestCaseVariant testCaseVariant = cbiWrapper.Tag;
                        if (testCaseVariant != null)
                        {
                            if (testCaseVariant.ID == value.ID)
                            {
                                variantsComboBox.SelectedItem = cbiWrapper;
                                return;
                            }
                        }
                    }

                    variantsComboBox.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Returns the cached primary variant if there is one. Otherwise it takes the first listed
        /// variant with IsPrimary set, and falls back to _testCase.PrimaryVariant, so Initialize
        /// must have run first.
        /// </summary>
        public TestCaseVariant PrimaryTestCaseVariant
        {
            get
            {
                TestCaseVariant result = _primaryTestCaseVariant;
                if (result == null)
                {
                    foreach (CbiWrapper4 cbiWrapper in variantsComboBox.Properties.Items)
                    {
                        TestCaseVariant testCaseVariant = cbiWrapper.Tag;
                        if (testCaseVariant.IsPrimary)
                        {
                            _primaryTestCaseVariant = testCaseVariant;
                            break;
                        }
                    }

                    if (_primaryTestCaseVariant == null)
                        _primaryTestCaseVariant = _testCase.PrimaryVariant;

                    result = _primaryTestCaseVariant;
                }

                return result;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public override void UpdateUI()
        {
            // The base update runs first, then the two menu items take the AllowPreset and
            // AllowEdit flags.
            base.UpdateUI();

            applyPresetToolStripMenuItem.Enabled = _allowPreset;
            editListToolStripMenuItem.Enabled = _allowEdit;
        }

        public event EventHandler NeedStoreTestCase;
        /// <summary>
        /// Gives the host a chance to store the test case before this control changes its variant
        /// list.
        /// </summary>
        void onNeedStoreTestCase(EventArgs args)
        {
            if (NeedStoreTestCase != null)
                NeedStoreTestCase(this, args);
        }

        /// <summary>
        /// Must be called before the control is used: refillList, PrimaryTestCaseVariant and the
        /// menu handlers all read _testCase. The _isInitializing flag keeps SelectedIndexChanging
        /// from firing for selections made here.
        /// </summary>
        public void Initialize(TestCase testCase, TestCaseVariant variantToSelect)
        {
            _testCase = testCase;
            _isInitializing = true;
            try
            {
                refillList();
                if (DBObjectBase.IsNullOrEmpty(variantToSelect))
                {
                    // With no variant requested, the index saved at form closing is restored and
                    // capped to the last item. For example, a saved 5 with 3 items gives Min(5, 2)
                    // = 2. With no saved value the default is 0 if items exist. With an empty list
                    // the cap Count - 1 gives -1.
                    variantsComboBox.SelectedIndex = Math.Min(
                        ConvertHelper.ToInt32(
                        PersistanceHelper.RestoreValue("variantsComboBox.SelectedIndex", variantsComboBox.Properties.Items.Count > 0 ? 0 : variantsComboBox.SelectedIndex)), variantsComboBox.Properties.Items.Count - 1);
                }
                else
                {
                    // A requested variant is found by ID. If none matches, the selection that
                    // refillList left stays in place.
                    foreach (CbiWrapper4 cbiWrapper in variantsComboBox.Properties.Items)
                    {
                        TestCaseVariant testCaseVariant = cbiWrapper.Tag;
                        if (testCaseVariant != null)
                        {
                            if (testCaseVariant.ID == variantToSelect.ID)
                            {
                                variantsComboBox.SelectedItem = cbiWrapper;
                                break;
                            }
                        }
                    }
                }

                // The check <= 0 also catches -1, so a missing selection falls back to the first
                // item whenever the list has items.
                if (variantsComboBox.SelectedIndex <= 0)
                {
                    if (variantsComboBox.Properties.Items.Count > 0)
                        variantsComboBox.SelectedIndex = 0;
                    else
                        variantsComboBox.SelectedIndex = -1;
                }
            }
            finally
            {
                _isInitializing = false;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Rebuilds the combo box from _testCase.Variants and tries to keep the same index. Because
        /// events are ignored during the rebuild, the change handler is called once at the end, and
        /// only if the index moved.
        /// </summary>
        private void refillList()
        {
            _ignoreSelectedIndexChanged = true;
            // Captured before Clear, which would reset the selection.
            int previousIndex = variantsComboBox.SelectedIndex;
            try
            {
                variantsComboBox.Properties.Items.Clear();

                TestCaseVariantCollection variants = _testCase.Variants;
                int idx = 0;
                foreach (TestCaseVariant variant in variants)
                {
                    // Display text comes from the project settings, given the variant and its
                    // position in the list.
                    string itemText = variant.Project.Settings.GetTestCaseVariantName(
                        variant,
                        ProjectSettings.TestVariantNameGetMode.NameAndValues, idx);

                    CbiWrapper4 item = new CbiWrapper4();
                    item.Text = itemText;
                    item.Tag = variant;

                    variantsComboBox.Properties.Items.Add(item);
                    // Runs after Add; makeBold rewrites Text in place, adding the bullet for the
                    // primary variant.
                    makeBold(item, variant.IsPrimary);
                    ++idx;
                }

                // A still valid previous index, -1 included, is kept. Otherwise the first item is
                // chosen, or -1 when the list is empty. For example, index 4 with only 3 items
                // left becomes 0.
                if (previousIndex >= -1 && previousIndex < variantsComboBox.Properties.Items.Count)
                {
                    variantsComboBox.SelectedIndex = previousIndex;
                }
                else
                {
                    if (variantsComboBox.Properties.Items.Count <= 0)
                        variantsComboBox.SelectedIndex = -1;
                    else
                        variantsComboBox.SelectedIndex = 0;
                }
            }
            finally
            {
                _ignoreSelectedIndexChanged = false;
                // The handler is called directly with null sender and args, because the real combo
                // box events were swallowed during the rebuild.
                if (variantsComboBox.SelectedIndex != previousIndex) variantsComboBox_SelectedIndexChanged(null, null);
            }
        }

        #endregion Private Methods

        #region Event Handling

        private void editListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The test case is stored first so the edit dialog works on current data. The list is
            // rebuilt only if the dialog returns OK.
            onNeedStoreTestCase(EventArgs.Empty);
            using (TestCaseVariantsEditForm testCaseVariantsEditForm = new TestCaseVariantsEditForm())
            {
                testCaseVariantsEditForm.Initialize(_testCase);
                if (testCaseVariantsEditForm.ShowDialog(this) == DialogResult.OK)
                {
                    refillList();
                    UpdateUI();
                }
            }
        }

        private void applyPresetToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt on every opening from the project's current presets. The
            // designer's placeholder item is what gives this item a drop-down at all, and it is
            // cleared here.
            applyPresetToolStripMenuItem.DropDownItems.Clear();

            TestVariantPresetCollection presets = Host.Current.CurrentProject.TestVariantManager.GetAllTestVariantPresets();
            if (presets.Count <= 0)
            {
                // With no presets, a single disabled item shows the message instead of an empty
                // submenu.
                ToolStripMenuItem mi = new ToolStripMenuItem(Properties.Resources.SR_TestCaseVariantsSelectControl_applyPresetToolStripMenuItemDropDownOpening_NoPresetsAreDefined);
                mi.Enabled = false;
                applyPresetToolStripMenuItem.DropDownItems.Add(mi);
                return;
            }

            foreach (TestVariantPreset preset in presets)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem(preset.Name);
                mi.Tag = preset;
                // Each preset item carries its preset in Tag, which mi_Click reads back.
                mi.Click += mi_Click;
                applyPresetToolStripMenuItem.DropDownItems.Add(mi);
            }
        }

        /// <summary>
        /// Makes the variants match the chosen preset. A variant whose values equal no preset group
        /// is deleted, and a group that no variant equals becomes a new variant. For example,
        /// groups {A, B} with variants {A, C} delete C and add B.
        /// </summary>
        private void mi_Click(object sender, EventArgs e)
        {
            onNeedStoreTestCase(EventArgs.Empty);
            TestVariantPreset preset = (TestVariantPreset)((ToolStripMenuItem)sender).Tag;
            TestVariantPresetValueGroupCollection presetValueGroups = preset.PresetValueGroups;
            TestCaseVariantCollection variantsToDelete = new TestCaseVariantCollection();
            List<TestVariantPresetValueGroup> variantsToAdd = new List<TestVariantPresetValueGroup>();

            // find variants that don't match the preset
            foreach (CbiWrapper4 cbiWrapper in variantsComboBox.Properties.Items)
            {
                TestCaseVariant variant = cbiWrapper.Tag;
                bool found = false;
                foreach (TestVariantPresetValueGroup presetValueGroup in presetValueGroups)
                {
                    // HasSameContent compares the group's values with the variant's values, so
                    // order within a group does not decide the match.
                    if (presetValueGroup.PresetValues.HasSameContent(variant.TestVariantValues))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found) variantsToDelete.Add(variant);
            }

            // find preset value groups that don't have a corresponding variant
            foreach (TestVariantPresetValueGroup presetValueGroup in presetValueGroups)
            {
                bool found = false;
                foreach (CbiWrapper4 cbiWrapper in variantsComboBox.Properties.Items)
                {
                    TestCaseVariant variant = cbiWrapper.Tag;
                    if (presetValueGroup.PresetValues.HasSameContent(variant.TestVariantValues))
                    {
                        found = true;
                        break;
                    }
                }
                // Only groups with no equal variant are added, so applying the same preset twice
                // adds nothing the second time.
                if (!found)
                {
                    variantsToAdd.Add(presetValueGroup);
                }
            }

            if (variantsToDelete.Count > 0 || variantsToAdd.Count > 0)
            {
                if (variantsToDelete.Count > 0)
                {
                    // Deleting variants that test plans reference needs an extra confirmation if
                    // the project setting allows it. Otherwise the user is told why, and nothing
                    // is changed.
                    if (Host.Current.CurrentProject.TestCaseManager.HasElementOrChildrenTestPlanReferences(variantsToDelete))
                    {
                        if (Host.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
                        {
                            MyMessageBoxInformation msg = new MyMessageBoxInformation()
                                .SetButtonText(DialogResult.Yes, Properties.Resources.SR_Delete)
                                .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel);
                            msg.Owner = this;
                            msg.Text = Properties.Resources.SR_TestCaseTreeContextMenuStrip_deleteToolStripMenuItemClick_Unmodified;
                            msg.Caption = Runtime.Const.GENERAL_APP_TITLE;
                            msg.Buttons = MessageBoxButtons.YesNo;
                            msg.Icon = MessageBoxIcon.Question;
                            msg.DefaultButton = MessageBoxDefaultButton.Button2;
                            if (MyMessageBox.Show(msg) != DialogResult.Yes)
                                return;// User changed mind
                        }
                        else
                        {
                            MyMessageBoxInformation msg = new MyMessageBoxInformation();
                            msg.Owner = this;
                            msg.Text = 
                                Properties.Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot01;
                            msg.Caption = Runtime.Const.GENERAL_APP_TITLE;
                            msg.Buttons = MessageBoxButtons.OK;
                            msg.Icon = MessageBoxIcon.Information;
                            MyMessageBox.Show(msg);
                            return;
                        }
                    }
                }

                // A second confirmation follows; its text depends on whether any deletions are
                // included.
                string question =
                    variantsToDelete.Count > 0
                    ? Properties.Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot02
                    : Properties.Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot03;
                bool doIt = MyMessageBox.Show(
                    new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = question,
                        Caption = Runtime.Const.GENERAL_APP_TITLE,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }
                    .SetButtonText(DialogResult.Yes, Properties.Resources.SR_Add)
                    .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)) == DialogResult.Yes;
                if (doIt)
                {
                    // Deletions run before additions. Each new variant is stored before its
                    // values, since each value points to that variant.
                    foreach (TestCaseVariant variantToDelete in variantsToDelete)
                        variantToDelete.Delete();

                    foreach (TestVariantPresetValueGroup presetValueGroup in variantsToAdd)
                    {
                        TestCaseVariant variant = Host.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariant();
                        variant.TestCase = _testCase;
                        variant.Store();

                        foreach (TestVariantPresetValue presetValue in presetValueGroup.PresetValues)
                        {
                            TestCaseVariantValue value = Host.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
                            value.TestCaseVariant = variant;
                            value.TestVariantValue = presetValue.TestVariantValue;
                            value.Store();
                        }
                    }
                    // The list is rebuilt from the test case so deleted and added variants show
                    // up.
                    refillList();
                    UpdateUI();
                }
            }
            else
            {
                // Reached when the variants already match the preset exactly.
                MyMessageBoxInformation msg = new MyMessageBoxInformation();
                msg.Owner = this;
                msg.Text = Properties.Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot04;
                msg.Caption = Runtime.Const.GENERAL_APP_TITLE;
                msg.Buttons = MessageBoxButtons.OK;
                msg.Icon = MessageBoxIcon.Information;
                MyMessageBox.Show(msg);
            }
        }

        private void testCaseVariantsSelectControl_Load(object sender, EventArgs e)
        {
            // Lists are filled and the FormClosing hook is added only at run time. Without a
            // parent form the selected index is never saved.
            if (!DesignMode)
            {
                InitiallyFillLists();
                UpdateUI();

                var form = FindForm();
                if (form != null)
                    form.FormClosing += form_FormClosing;
            }
        }

        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved under the same key that Initialize restores, so every instance of this control
            // shares one stored index.
            PersistanceHelper.SaveValue("variantsComboBox.SelectedIndex", variantsComboBox.SelectedIndex);
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = ((Control)sender).ContextMenuStrip;
            // Opens the button's own context menu at the button's lower left corner, as a
            // drop-down.
            cms.Show((Control)sender, new System.Drawing.Point(0, ((Control)sender).Height));
        }

        #region Forwarding Events

        public event EventHandler SelectedIndexChanging;
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Order matters: SelectedIndexChanging fires while _previousSelectedIndex still names the
        /// old item, then the index is updated, then SelectedIndexChanged fires.
        /// </summary>
        private void variantsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreSelectedIndexChanged)
            {
                if (!_isInitializing)
                {
                    if (this.SelectedIndexChanging != null)
                    {
                        _isChangingEvent = true;
                        try
                        {
                            this.SelectedIndexChanging(this, EventArgs.Empty);
                        }
                        finally
                        {
                            _isChangingEvent = false;
                        }
                    }
                }

                _previousSelectedIndex = variantsComboBox.SelectedIndex;

                if (this.SelectedIndexChanged != null)
                    this.SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        #endregion Forwarding Events

        #endregion

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // With one item or none, that item is shown as primary, so the menu item is checked
            // but disabled.
            if (variantsComboBox.Properties.Items.Count <= 1)
            {
                setAsPrimaryToolStripMenuItem.Enabled = false;
                setAsPrimaryToolStripMenuItem.Checked = true;
                return;
            }

            object item = variantsComboBox.SelectedItem;
            CbiWrapper4 cbiWrapper = item as CbiWrapper4;
            // Without a selected wrapper or its variant, there is nothing to make primary.
            if (cbiWrapper == null)
            {
                setAsPrimaryToolStripMenuItem.Enabled = false;
                setAsPrimaryToolStripMenuItem.Checked = false;
                return;
            }
            else
            {
                TestCaseVariant tag = cbiWrapper.Tag;
                if (tag == null)
                {
                    setAsPrimaryToolStripMenuItem.Enabled = false;
                    setAsPrimaryToolStripMenuItem.Checked = false;
                    return;
                }
                else
                {
                    // An already primary variant shows checked and disabled. Only a non-primary
                    // selection enables the command, so the click handler always has a selected
                    // wrapper.
                    if (tag.IsPrimary)
                    {
                        setAsPrimaryToolStripMenuItem.Enabled = false;
                        setAsPrimaryToolStripMenuItem.Checked = true;
                        return;
                    }
                    else
                    {
                        setAsPrimaryToolStripMenuItem.Enabled = true;
                        setAsPrimaryToolStripMenuItem.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the selected variant primary and stores it, then clears the bullet and the primary
        /// flag on every other item, storing only those that were primary. The new primary variant
        /// is then cached.
        /// </summary>
        private void setAsPrimaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object item = variantsComboBox.SelectedItem;
            CbiWrapper4 cbiWrapper = (CbiWrapper4)item;
            makeBold(cbiWrapper, true);
            cbiWrapper.Tag.IsPrimary = true;
            cbiWrapper.Tag.Store();

            foreach(CbiWrapper4 cbiOther in variantsComboBox.Properties.Items)
            {
                TestCaseVariant tagOther = cbiOther.Tag;
                // Wrappers are compared by reference, so only the selected item keeps its bullet.
                if (cbiOther != item) makeBold(cbiOther, false);
                if (tagOther != null && tagOther.IsPrimary && tagOther != cbiWrapper.Tag)
                {
                    tagOther.IsPrimary = false;
                    tagOther.Store();
                }
            }

            _primaryTestCaseVariant = cbiWrapper.Tag;

            // Redraws the combo box so the changed item texts appear.
            variantsComboBox.Refresh();
        }

        private static void makeBold(CbiWrapper4 item, bool bold)
        {
            // Any leading bullets and spaces are stripped before the bullet is optionally added
            // back, so repeated calls never stack bullets. For example, "● Foo" becomes "Foo",
            // then "● Foo". A name that itself starts with spaces loses them.
            item.Text = item.Text.TrimStart(new char[] { '●', ' ' });
            if (bold)
                item.Text = "● " + item.Text;
        }
    }
}
