/*
 * Shows a planned test case's variants in a combo box and lets callers read or set the selected
 * variant and hear about selection changes before and after they happen. Initialize stores the
 * test case, rebuilds the items through refillList, then selects either the requested variant,
 * matched by ID, or an index restored from PersistanceHelper, which the form's FormClosing handler
 * saves under the same key. Three flags steer the combo box's SelectedIndexChanged handler:
 * _ignoreSelectedIndexChanged silences it during a refill, _isInitializing skips only the
 * SelectedIndexChanging event, and _isChangingEvent makes the SelectedPlannedTestCaseVariant
 * getter report the previous variant while SelectedIndexChanging subscribers run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.Common;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestUnits
{
    public partial class PlannedTestCaseVariantsSelectControl : ExtendedUserControlBase
    {
        /// <summary>
        /// We are still initializing
        /// We do not fire change event in this stage
        /// </summary>
        private bool _isInitializing;

        /// <summary>
        /// Current wrapped planned test case
        /// </summary>
        private PlannedTestCase _plannedTestCase;

        /// <summary>
        /// Set only inside refillList, so the combo box handler returns at once while items are
        /// cleared and re-added; refillList calls the handler itself afterwards if the index moved.
        /// </summary>
        private bool _ignoreSelectedIndexChanged;

        /// <summary>
        /// Previous selected index
        /// used to get previous selected item
        /// during SelectedIndexChanging event
        /// </summary>
        private int _previousSelectedIndex = -1;

        /// <summary>
        /// True only while SelectedIndexChanging subscribers run; the getter then reads the item at
        /// _previousSelectedIndex and the setter throws.
        /// </summary>
        private bool _isChangingEvent;

        public PlannedTestCaseVariantsSelectControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Get or sets the selected planned test case variant
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public PlannedTestCaseVariant SelectedPlannedTestCaseVariant
        {
            get
            {
                if (DesignMode)
                    return null;

                // By now the combo box already holds the new index. For a move from 1 to 3,
                // Changing subscribers get the variant at 1, because _previousSelectedIndex
                // becomes 3 only after that event.
                if (_isChangingEvent)
                {
                    if ((_previousSelectedIndex < 0) || (_previousSelectedIndex >= variantsComboBox.Properties.Items.Count))
                        return null;

                    var key = (CbiWrapper)variantsComboBox.Properties.Items[_previousSelectedIndex];
                    var val = key.Tag;
                    if (val == null)
                        return null;
                    return val;
                }

                var selectedItem = variantsComboBox.SelectedItem;
                if (selectedItem == null)
                    return null;

                var selectedWrapper = selectedItem as CbiWrapper;
                if (selectedWrapper == null)
                    return null;

                return selectedWrapper.Tag;
            }
            set
            {
                if (DesignMode)
                    return;

                // Changing the selection from inside a SelectedIndexChanging subscriber is
                // rejected.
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

                // Items are matched by ID, not by reference. If no ID matches, the loop ends and
                // the selection is cleared to -1 below.
                foreach (CbiWrapper key in variantsComboBox.Properties.Items)
                {
                    var val = key.Tag;
                    if (val == null)
                        continue;

                    if (val.ID == value.ID)
                    {
                        variantsComboBox.SelectedItem = key;
                        return;
                    }
                }

                variantsComboBox.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// _plannedTestCase must be set before refillList, which reads its variants. While
        /// _isInitializing is true, SelectedIndexChanged still fires but SelectedIndexChanging does
        /// not.
        /// </summary>
        public void Initialize(PlannedTestCase testCase,
            PlannedTestCaseVariant variantToSelect)
        {
            _plannedTestCase = testCase;
            _isInitializing = true;
            try
            {
                refillList();

                if (DBObjectBase.IsNullOrEmpty(variantToSelect))
                {
                    // The restore default is 0 when items exist, and the result is capped at Count
                    // - 1. For example, a saved 5 with three items gives Math.Min(5, 2) = 2; with
                    // no items the cap is -1.
                    variantsComboBox.SelectedIndex = Math.Min(ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("variantsComboBox.SelectedIndex", (variantsComboBox.Properties.Items.Count > 0) ? 0 : variantsComboBox.SelectedIndex)), variantsComboBox.Properties.Items.Count - 1);
                }
                else
                {
                    foreach (CbiWrapper key in variantsComboBox.Properties.Items)
                    {
                        var val = key.Tag;
                        if (val == null)
                            continue;

                        if (val.ID == variantToSelect.ID)
                        {
                            variantsComboBox.SelectedItem = key;
                            break;
                        }
                    }
                }

                // A requested variant that was not found leaves -1 here, which falls back to the
                // first item when the list is not empty.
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

        private void refillList()
        {
            _ignoreSelectedIndexChanged = true;

            // The index is taken before Clear so it can be restored once the list is rebuilt.
            var oldIndex = variantsComboBox.SelectedIndex;
            try
            {
                variantsComboBox.Properties.Items.Clear();

                var variants = _plannedTestCase.PlannedTestCaseVariants;
                // Zero-based position of each variant, passed to GetTestCaseVariantName in
                // NumberOnly mode to build the item text.
                var text_cnt = 0;
                foreach (var variant in variants)
                {
                    var text = variant.Project.Settings.GetTestCaseVariantName(variant,
                        ProjectSettings.TestVariantNameGetMode.NumberOnly,
                        text_cnt
                        );
                    var cbi = new CbiWrapper
                    {
                        Text = text,
                        Tag = variant
                    };
                    variantsComboBox.Properties.Items.Add(cbi);

                    text_cnt++;
                }

                // The old index is kept only if it still fits, and -1 is accepted. For example, an
                // old index 4 with three new items falls back to 0.
                if ((oldIndex >= -1) && (oldIndex < variantsComboBox.Properties.Items.Count))
                {
                    variantsComboBox.SelectedIndex = oldIndex;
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
                // Selection events were swallowed during the refill, so the handler is raised once
                // by hand when the net index differs from the old one.
                if (variantsComboBox.SelectedIndex != oldIndex)
                    variantsComboBox_SelectedIndexChanged(null, null);
            }
        }

        #region CbiWrapper
        /// <summary>
        /// Combo box item pairing display text with its variant; ToString returns Text, so the
        /// editor shows the generated name.
        /// </summary>
        class CbiWrapper
        {
            public string Text
            {
                get;
                set;
            }
            public PlannedTestCaseVariant Tag
            {
                get;
                set;
            }
            
            public override string ToString()
            {
                return Text;
            }
        }
        #endregion CbiWrapper

        #region events

        /// <summary>
        /// Outside the designer, hooks the parent form's closing so the current index is stored for
        /// the next Initialize.
        /// </summary>
        private void testCaseVariantsSelectControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();

                UpdateUI();

                var form = this.FindForm();
                if (form != null)
                {
                    form.FormClosing += form_FormClosing;
                }
            }
        }

        void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same fixed key that Initialize reads back.
            PersistanceHelper.SaveValue("variantsComboBox.SelectedIndex", variantsComboBox.SelectedIndex);
        }

        /// <summary>
        /// Raised before _previousSelectedIndex is updated, so subscribers reading
        /// SelectedPlannedTestCaseVariant get the outgoing variant.
        /// </summary>
        public event EventHandler SelectedIndexChanging;

        public event EventHandler SelectedIndexChanged;

        private void variantsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreSelectedIndexChanged)
                return;

            if (!_isInitializing)
            {
                if (SelectedIndexChanging != null)
                {
                    _isChangingEvent = true;
                    try
                    {
                        SelectedIndexChanging(this, EventArgs.Empty);
                    }
                    finally
                    {
                        _isChangingEvent = false;
                    }
                }
            }

            // Must run after SelectedIndexChanging and before SelectedIndexChanged; otherwise the
            // Changing getter would see the new item.
            _previousSelectedIndex = variantsComboBox.SelectedIndex;

            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        #endregion events
    }
}
