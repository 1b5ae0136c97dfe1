/*
 * Shows a test case's variants in a combo box, marks the primary one with a leading bullet, and
 * offers a menu to set the primary variant, edit the list in a dialog, or apply a preset.
 * Initialize keeps the test case, rebuilds the items through refillList and picks a start
 * selection: either the given variant or an index saved in PersistanceHelper when the form closes.
 * Combo box changes are passed on as SelectedIndexChanging and then SelectedIndexChanged. During
 * SelectedIndexChanging, SelectedTestCaseVariant returns the variant being left rather than the
 * new one. Before editing or applying a preset, NeedStoreTestCase is raised so the host can store
 * the test case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using System.Linq;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System.Drawing;

#pragma warning disable 108

namespace SybeNix.Main.TestUnitsAndCases.TestCases {
    public partial class TestCaseVariantsSelectControl : ExtendedUserControlBase {
        #region Constructors

        /// <summary>
        /// -1 means no earlier selection, so SelectedTestCaseVariant returns null if a
        /// SelectedIndexChanging handler asks before any change has happened.
        /// </summary>
        public TestCaseVariantsSelectControl() {
            _previousSelectedIndex = -1;
            InitializeComponent();
            if (!DesignMode) {
                ExtendedFormBase.ApplyFontToContextMenuStrip(contextMenuStrip);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// At runtime this fills the lists and sets the menu entries, then hooks the parent form's
        /// FormClosing so the selected index gets saved. If the control is not on a form yet,
        /// FindForm returns null and no index is saved.
        /// </summary>
        private void testCaseVariantsSelectControl_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                this.InitiallyFillLists();
                this.UpdateUI();

                // register for form closing event in order to store persistent data
                Form form = FindForm();
                if (form != null) {
                    form.FormClosing += form_FormClosing;
                }
            }
        }

        /// <summary>
        /// The raw index is saved and may be -1. Initialize reads it back and clamps it to the last
        /// item.
        /// </summary>
        private void form_FormClosing(object sender, FormClosingEventArgs e) {
            PersistanceHelper.SaveValue("variantsComboBox.SelectedIndex", this.variantsComboBox.SelectedIndex);
        }

        /// <summary>
        /// The host is asked to store the test case before the dialog opens. The list is only
        /// rebuilt when the dialog returns OK, and refillList keeps the old index if it is still in
        /// range.
        /// </summary>
        private void editListToolStripMenuItem_Click(object sender, EventArgs e) {
            this.onNeedStoreTestCase(EventArgs.Empty);
            using (TestCaseVariantsEditForm form = new TestCaseVariantsEditForm()) {
                form.Initialize(_testCase);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    refillList();
                    this.UpdateUI();
                }
            }
        }

        /// <summary>
        /// Opens the button's own context menu just below its lower-left corner, so a left click
        /// acts like a right click.
        /// </summary>
        private void buttonMenu_Click(object sender, EventArgs e) {
            ((Control) sender).ContextMenuStrip.Show((Control) sender, new Point(0, ((Control) sender).Height));
        }

        public event EventHandler SelectedIndexChanging;
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Nothing is passed on while refillList rebuilds the items. SelectedIndexChanging is
        /// skipped during Initialize, but SelectedIndexChanged is not. While Changing handlers run,
        /// _isChangingEvent makes SelectedTestCaseVariant return the item at
        /// _previousSelectedIndex. The finally block clears the flag even if a handler throws.
        /// Example: moving from index 2 to 5, Changing handlers see item 2 and Changed handlers see
        /// item 5.
        /// </summary>
        private void variantsComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (!_ignoreSelectedIndexChanged) {
                if (!_isInitializing && SelectedIndexChanging != null) {
                    _isChangingEvent = true;
                    try {
                        SelectedIndexChanging(this, EventArgs.Empty);
                    } finally {
                        _isChangingEvent = false;
                    }
                }

                _previousSelectedIndex = this.variantsComboBox.SelectedIndex;

                if (SelectedIndexChanged != null) {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The index that SelectedIndexChanged last reported. It is -1 until the first change.
        /// </summary>
        private int _previousSelectedIndex;

        /// <summary>
        /// With zero or one item, the entry is disabled and checked. With no selected variant, it
        /// is disabled and unchecked. A selected primary variant leaves it disabled and checked. So
        /// the entry can only be clicked for a selected variant that is not primary.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e) {
            if (variantsComboBox.Properties.Items.Count <= 1) {
                setAsPrimaryToolStripMenuItem.Enabled = false;
                setAsPrimaryToolStripMenuItem.Checked = true;
            } else {
                CbiWrapper item = variantsComboBox.SelectedItem as CbiWrapper;
                if (item?.Tag == null) {
                    setAsPrimaryToolStripMenuItem.Enabled = false;
                    setAsPrimaryToolStripMenuItem.Checked = false;
                } else {
                    if (item.Tag.IsPrimary) {
                        setAsPrimaryToolStripMenuItem.Enabled = false;
                        setAsPrimaryToolStripMenuItem.Checked = true;
                    } else {
                        setAsPrimaryToolStripMenuItem.Enabled = true;
                        setAsPrimaryToolStripMenuItem.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Depends on the Opening handler, which enables this entry only when the selected wrapper
        /// has a variant. The selected variant is bolded and stored as primary. Then every other
        /// item is unbolded, and any other variant still flagged primary is cleared and stored,
        /// which leaves one stored primary. The cache is updated, and Refresh redraws the changed
        /// item texts.
        /// </summary>
        private void setAsPrimaryToolStripMenuItem_Click(object sender, EventArgs e) {
            object itemObj = variantsComboBox.SelectedItem;
            CbiWrapper item = (CbiWrapper) itemObj;
            makeBold(item, true);
            item.Tag.IsPrimary = true;
            item.Tag.Store();
            foreach (CbiWrapper i in variantsComboBox.Properties.Items) {
                TestCaseVariant variant = i.Tag;
                if (!ReferenceEquals(i, itemObj)) {
                    makeBold(i, false);
                }
                if ((variant != null) && variant.IsPrimary && !ReferenceEquals(variant, item.Tag)) {
                    variant.IsPrimary = false;
                    variant.Store();
                }
            }

            _primaryTestCaseVariant = item.Tag;
            variantsComboBox.Refresh();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter calls UpdateUI, so the preset entry's enabled state follows right away.
        /// </summary>
        private bool _allowPreset;
        public bool AllowPreset {
            get => _allowPreset;
            set {
                _allowPreset = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// The setter calls UpdateUI, so the edit entry's enabled state follows right away.
        /// </summary>
        private bool _allowEdit;
        public bool AllowEdit {
            get => _allowEdit;
            set {
                _allowEdit = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// Hidden from the designer and from designer serialization, because it reads live combo
        /// box state.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestCaseVariant SelectedTestCaseVariant {
            get {
                if (DesignMode) {
                    return null;
                }
                // Inside a SelectedIndexChanging handler, the combo box already holds the new
                // index. The previous index is used instead, and an index of -1 or one past the
                // end returns null.
                if (_isChangingEvent) {
                    if ((_previousSelectedIndex < 0) || (_previousSelectedIndex >= variantsComboBox.Properties.Items.Count)) {
                        return null;
                    }
                    return ((CbiWrapper)variantsComboBox.Properties.Items[_previousSelectedIndex]).Tag;
                }
                return (variantsComboBox.SelectedItem as CbiWrapper)?.Tag;
            }
            // Items are matched by ID, not by reference, so a separately loaded copy of the same
            // variant still selects its item. A null value, an empty list or no match sets the
            // index to -1. A successful set fires the combo event and so this control's events.
            // Setting this from inside a SelectedIndexChanging handler throws.
            set {
                if (!DesignMode) {
                    if (_isChangingEvent) {
                        throw new ArgumentException();
                    }
                    if (value == null) {
                        variantsComboBox.SelectedIndex = -1;
                    } else if (variantsComboBox.Properties.Items.Count == 0) {
                        variantsComboBox.SelectedIndex = -1;
                    } else {
                        foreach (CbiWrapper item in variantsComboBox.Properties.Items) {
                            if (item.Tag?.ID == value.ID) {
                                variantsComboBox.SelectedItem = item;
                                return;
                            }
                        }
                        variantsComboBox.SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Lazily found as the first item whose variant has IsPrimary set. If none has it, the test
        /// case's PrimaryVariant is used. Only setAsPrimaryToolStripMenuItem_Click replaces the
        /// cached value; refillList and Initialize leave it as is.
        /// </summary>
        private TestCaseVariant _primaryTestCaseVariant;
        public TestCaseVariant PrimaryTestCaseVariant {
            get {
                if (_primaryTestCaseVariant == null) {
                    foreach (object item in variantsComboBox.Properties.Items) {
                        TestCaseVariant v = ((CbiWrapper)item).Tag;
                        if (v.IsPrimary) {
                            _primaryTestCaseVariant = v;
                            break;
                        }
                    }
                    if (_primaryTestCaseVariant == null) {
                        // should not happen, but just in case: safety solution
                        _primaryTestCaseVariant = _testCase.PrimaryVariant;
                    }
                }
                return _primaryTestCaseVariant;
            }
        }
        #region Privates

        /// <summary>
        /// Three flags: true only while refillList rebuilds the items; true only while
        /// SelectedIndexChanging handlers run; and true only inside Initialize, which suppresses
        /// SelectedIndexChanging.
        /// </summary>
        private bool _ignoreSelectedIndexChanged;
        private bool _isChangingEvent;
        private bool _isInitializing;
        private TestCase _testCase;

        #endregion

        #endregion

        #region Methods
        #region Public

        /// <summary>
        /// Only the edit and preset entries are set here. The set-as-primary entry is set each time
        /// the menu opens.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();
            applyPresetToolStripMenuItem.Enabled = _allowPreset;
            editListToolStripMenuItem.Enabled = _allowEdit;
        }

        /// <summary>
        /// Raised before the edit dialog and before a preset is applied, so the host can store the
        /// test case first.
        /// </summary>
        public event EventHandler NeedStoreTestCase;

        private void onNeedStoreTestCase(EventArgs args) {
            NeedStoreTestCase?.Invoke(this, args);
        }

        #endregion

        /// <summary>
        /// The flag is cleared in finally, so a failing refill does not leave SelectedIndexChanging
        /// suppressed. If variantToSelect's ID matches no item, the selection stays as refillList
        /// left it.
        /// </summary>
        public void Initialize(TestCase testCase, TestCaseVariant variantToSelect) {
            this._testCase = testCase;
            this._isInitializing = true;
            try {
                this.refillList();
                // Example: a saved 7 with 3 items gives Math.Min(7, 2) = 2. With nothing saved and
                // 3 items, the default 0 is used. With no items, the upper bound is -1.
                if (DBObjectBase.IsNullOrEmpty(variantToSelect)) {
                    this.variantsComboBox.SelectedIndex = Math.Min(
                        ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("variantsComboBox.SelectedIndex", variantsComboBox.Properties.Items.Count > 0 ? 0 : variantsComboBox.SelectedIndex)),
                        variantsComboBox.Properties.Items.Count - 1);
                } else {
                    foreach (CbiWrapper item in variantsComboBox.Properties.Items) {
                        if (item.Tag?.ID == variantToSelect.ID) {
                            variantsComboBox.SelectedItem = item;
                            break;
                        }
                    }
                }
                // Any index below 1 is set again: -1 with items becomes 0, and an empty list gives
                // -1.
                if (variantsComboBox.SelectedIndex <= 0) {
                    if (variantsComboBox.Properties.Items.Count > 0) {
                        variantsComboBox.SelectedIndex = 0;
                    } else {
                        variantsComboBox.SelectedIndex = -1;
                    }
                }
            } finally {
                _isInitializing = false;
            }
        }

        /// <summary>
        /// Builds one wrapper per variant of _testCase. Its text comes from the project settings,
        /// which get the variant's position, and the primary variant is bolded. Combo events are
        /// ignored during the rebuild. In finally, if the final index differs from the one before,
        /// the handler is called once, so listeners hear one net change instead of several steps in
        /// between.
        /// </summary>
        private void refillList() {
            _ignoreSelectedIndexChanged = true;
            int idx = variantsComboBox.SelectedIndex;
            try {
                variantsComboBox.Properties.Items.Clear();
                TestCaseVariantCollection coll = _testCase.Variants;
                int i = 0;
                foreach (TestCaseVariant d in coll) {
                    string variantTexts = d.Project.Settings.GetTestCaseVariantName(d, ProjectSettings.TestVariantNameGetMode.WithComputerName, i);
                    CbiWrapper item = new CbiWrapper {
                        Text = variantTexts,
                        Tag = d
                    };
                    variantsComboBox.Properties.Items.Add(item);
                    makeBold(item, d.IsPrimary);
                    i++;
                }
                // The old index is kept if it still fits, and -1 (nothing selected) counts as
                // fitting. Example: old index 4 with 3 new items falls to 0, and the handler in
                // finally then fires once.
                if ((idx >= -1) && (idx < variantsComboBox.Properties.Items.Count)) {
                    variantsComboBox.SelectedIndex = idx;
                } else if (variantsComboBox.Properties.Items.Count == 0) {
                    variantsComboBox.SelectedIndex = -1;
                } else {
                    variantsComboBox.SelectedIndex = 0;
                }
            } finally {
                _ignoreSelectedIndexChanged = false;
                if (this.variantsComboBox.SelectedIndex != idx) {
                    this.variantsComboBox_SelectedIndexChanged(null, null); // probably required
                }
            }
        }

        /// <summary>
        /// Leading bullets and spaces are removed before the prefix is added again, so repeated
        /// calls never stack it. A name's own leading spaces or bullet characters are removed too.
        /// </summary>
        private static void makeBold(CbiWrapper item, bool bold) {
            item.Text = item.Text.TrimStart('●', ' ');
            if (bold) {
                item.Text = "● " + item.Text;
            }
        }

        /// <summary>
        /// The submenu is rebuilt on each opening from the current project's presets, and the old
        /// items are cleared first. With no presets, one disabled placeholder is shown. Each item
        /// carries its preset in Tag for mi_Click.
        /// </summary>
        private void applyPresetToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
            applyPresetToolStripMenuItem.DropDownItems.Clear();
            TestVariantPresetCollection coll = AppHost.MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariantPresets();
            if (coll.Count <= 0) {
                ToolStripMenuItem mi = new ToolStripMenuItem(Resources.SR_TestCaseVariantsSelectControl_applyPresetToolStripMenuItemDropDownOpening_NoPresetsAreDefined) {
                    Enabled = false
                };
                applyPresetToolStripMenuItem.DropDownItems.Add(mi);
            } else {
                foreach (TestVariantPreset p in coll) {
                    ToolStripMenuItem mi = new ToolStripMenuItem(p.Name) {
                        Tag = p
                    };
                    mi.Click += mi_Click;
                    applyPresetToolStripMenuItem.DropDownItems.Add(mi);
                }
            }
        }

        /// <summary>
        /// Compares the preset with the current items using HasSameContent on value sets. A variant
        /// that matches no group of the preset is marked for deletion, and a group that matches no
        /// variant is marked to be added. Example: variants A and B against groups B and C delete A
        /// and add C.
        /// </summary>
        private void mi_Click(object sender, EventArgs e) {
            this.onNeedStoreTestCase(EventArgs.Empty);
            TestVariantPresetValueGroupCollection g = ((TestVariantPreset) ((ToolStripMenuItem) sender).Tag).PresetValueGroups;
            TestCaseVariantCollection toDelete = new TestCaseVariantCollection();
            List<TestVariantPresetValueGroup> toAdd = new List<TestVariantPresetValueGroup>();
            foreach (object item in variantsComboBox.Properties.Items) {
                TestCaseVariant variant = ((CbiWrapper)item).Tag;
                bool found = false;
                foreach (TestVariantPresetValueGroup g2 in g) {
                    if (g2.PresetValues.HasSameContent(variant.TestVariantValues)) {
                        found = true;
                        break;
                    }
                }
                if (!found) {
                    toDelete.Add(variant);
                }
            }
            foreach (TestVariantPresetValueGroup g2 in g) {
                bool found = false;
                foreach (object item in variantsComboBox.Properties.Items) {
                    TestCaseVariant variant = ((CbiWrapper)item).Tag;
                    if (g2.PresetValues.HasSameContent(variant.TestVariantValues)) {
                        found = true;
                        break;
                    }
                }
                if (!found) {
                    toAdd.Add(g2);
                }
            }
            if ((toDelete.Count > 0) || (toAdd.Count > 0)) {
                string info;
                if (toDelete.Count > 0) {
                    // If a variant to delete is referenced by a test plan, the project setting
                    // decides. Either the user confirms the deletion, or an information message is
                    // shown and nothing changes.
                    if (AppHost.MainHost.Current.CurrentProject.TestCaseManager.HasElementOrChildrenTestPlanReferences(toDelete)) {
                        if (AppHost.MainHost.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences) {
                            if (MyMessageBox.Show(new MyMessageBoxInformation {
                                Owner = this,
                                Text = Resources.SR_TestCaseTreeContextMenuStrip_deleteToolStripMenuItemClick_Unmodified,
                                Caption = "SybeNix Management",
                                Buttons = MessageBoxButtons.YesNo,
                                Icon = MessageBoxIcon.Question,
                                DefaultButton = MessageBoxDefaultButton.Button2,
                            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel)) != DialogResult.Yes) {
                                return;
                            }
                        } else {
                            MyMessageBox.Show(new MyMessageBoxInformation {
                                Owner = this,
                                Text = Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot01,
                                Caption = "SybeNix Management",
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Information,
                            });
                            return;
                        }
                    }
                    info = Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot02;
                } else {
                    info = Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot03;
                }
                // Deletions and additions happen only after this confirmation, and afterwards the
                // list is rebuilt.
                if (MyMessageBox.Show(new MyMessageBoxInformation {
                    Owner = this,
                    Text = info,
                    Caption = "SybeNix Management",
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2,
                }.SetButtonText(DialogResult.Yes, Resources.SR_Add).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
                    foreach (TestCaseVariant variant in toDelete) {
                        variant.Delete();
                    }
                    foreach (TestVariantPresetValueGroup p in toAdd) {
                        // The new variant is stored before its values are created, and each value
                        // points to it and to the preset value's TestVariantValue.
                        TestCaseVariant cpl = AppHost.MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariant();
                        cpl.TestCase = _testCase;
                        cpl.Store();

                        foreach (TestVariantPresetValue val in p.PresetValues) {
                            TestCaseVariantValue cplVal = AppHost.MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
                            cplVal.TestCaseVariant = cpl;
                            cplVal.TestVariantValue = val.TestVariantValue;
                            cplVal.Store();
                        }
                    }
                    this.refillList();
                    this.UpdateUI();
                }
            } else {
                // Shown when the variants already match the preset exactly, so there is nothing to
                // delete or add.
                MyMessageBox.Show(new MyMessageBoxInformation {
                    Owner = this,
                    Text = Resources.SR_TestCaseVariantsSelectControl_miClick_Cannot04,
                    Caption = "SybeNix Management",
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Information,
                });
            }
        }

        #endregion

        /// <summary>
        /// A combo box item that holds a display text and its variant. ToString returns Text, so
        /// the combo box shows the bullet that makeBold writes into Text.
        /// </summary>
        private class CbiWrapper {
            public string Text { get; set; }

            public TestCaseVariant Tag { get; set; }

            public override string ToString() {
                return Text;
            }
        }
    }
}
