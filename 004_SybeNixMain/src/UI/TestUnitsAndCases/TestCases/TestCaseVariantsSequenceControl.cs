/*
 * Shows every distinct test case variant of the current project as a checkable row, with one
 * column per test variant, and exposes the checked rows as a collection of their variant value
 * sets. On Load, outside design mode, the control fills the list, refreshes the button states,
 * sizes the columns equally and only then marks itself loaded. Every check change refreshes the
 * Select All/None buttons and raises CheckChanged. The two buttons check or clear all rows while
 * list redraw is paused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning;
using SybeNix.LegacyUi;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.TestUnitsAndCases.TestVariants;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases
{
    public partial class TestCaseVariantsSequenceControl : ExtendedUserControlBase
    {
        /// <summary>
        /// Set at the very end of Load; the SelectedVariantValues getter relies on it to tell an
        /// unfilled list from an empty selection.
        /// </summary>
        private bool _isLoaded;

        public static string TestCaseItselfGroupName
        {
            get { return SybeNix.Main.Properties.Resources.SR_TestCaseVariantsSequenceControl_TestCaseItselfGroupName_MainTestCase; }
        }

        public static string VariantsGroupName
        {
            get { return SybeNix.Main.Properties.Resources.SR_TestCaseVariantsSequenceControl_VariantsGroupName_Variants; }
        }

        #region constructor

        public TestCaseVariantsSequenceControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Selected Value

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TestCaseVariantValueCollectionCollection SelectedVariantValues
        {
            get
            {
                // Before Load completes this returns null rather than an empty collection.
                if (_isLoaded)
                {
                    TestCaseVariantValueCollectionCollection varVals = new TestCaseVariantValueCollectionCollection();
                    foreach (ListViewItem cb in variantsListView.CheckedItems)
                    {
                        // Each row's Tag holds the value collection stored by InitiallyFillLists;
                        // the as-cast gives null for a null Tag, and that null is added as it is.
                        TestCaseVariantValueCollection varVal
                            = cb.Tag as TestCaseVariantValueCollection;
                        varVals.Add(varVal);
                    }

                    return varVals;
                }
                return null;
            }
            set
            {
                // All checks are cleared first, so rows not matched below end up unchecked; each
                // uncheck raises ItemChecked and therefore CheckChanged.
                foreach (ListViewItem cb in variantsListView.CheckedItems)
                {
                    cb.Checked = false;
                }

                // An empty collection leaves every row unchecked.
                if (value.Count > 0)
                {
                    foreach (ListViewItem lvi in variantsListView.Items)
                    {
                        // A row is checked by the first matching entry, which stops the inner
                        // loop. A null entry matches only a row with a null Tag, and other entries
                        // match by HasSameContent. Example: entries {A, null} against rows tagged
                        // A2 (same content as A), B and null check the first and third rows.
                        foreach (TestCaseVariantValueCollection varVal in value)
                        {
                            if (varVal == null)
                            {
                                if (lvi.Tag == null)
                                {
                                    lvi.Checked = true;
                                    break;
                                }
                                continue;
                            }
                            var varVal2 = lvi.Tag as TestCaseVariantValueCollection;
                            if (varVal2 != null)
                            {
                                if (varVal.HasSameContent(varVal2))
                                {
                                    lvi.Checked = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region UpdateUI

        public override void UpdateUI()
        {
            base.UpdateUI();

            // With 3 rows and 3 checked, Select All is disabled and Select None is enabled. An
            // empty list disables both.
            buttonSelectAll.Enabled
                = variantsListView.Items.Count > 0
                  && variantsListView.CheckedItems.Count < variantsListView.Items.Count;
            buttonSelectNone.Enabled
                = variantsListView.Items.Count > 0
                  && variantsListView.CheckedItems.Count > 0;
        }

        #endregion

        #region InitiallyFillLists

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Columns are cleared too, including the designer's columnHeader1, so they are rebuilt
            // from the project's test variants and repeated calls do not duplicate them.
            variantsListView.Items.Clear();
            variantsListView.Columns.Clear();


            // Holds one string type per column; it is assigned to ColumnTypes only after all rows
            // are added.
            List<Type> columnTypes = new List<Type>();
            var variants = MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants();
            foreach (var tv in variants)
            {
                var ch = new ColumnHeader
                             {
                                 Text = tv.Title,
                             };
                variantsListView.Columns.Add(ch);
                columnTypes.Add(typeof(string));
            }

            TestCaseVariantCollection variantCases = MainHost.Current.CurrentProject.TestCaseManager.GetAllDistinctTestCaseVariants();
            foreach (TestCaseVariant tcv in variantCases)
            {
                ListViewItem lvi = new ListViewItem();

                var values = tcv.TestCaseVariantValues;
                // Pads the row to the column count. A variant with no values gets empty cells and
                // the primary variant name in the first cell. Other variants get "-" placeholders,
                // which matching values then overwrite.
                while (lvi.SubItems.Count < variantsListView.Columns.Count)
                {
                    lvi.SubItems.Add((values.Count <= 0) ? string.Empty : "-");
                }
                lvi.SubItems[0].Text = ((values.Count <= 0) ? MainHost.Current.CurrentProject.Settings.GetPrimaryTestCaseVariantName() : "-");

                foreach (TestCaseVariantValue value in values)
                {
                    var tv = value.TestVariantValue.TestVariant;
                    var tvTitle = (tv == null) ? string.Empty : tv.Title;
                    // A value goes into the column whose header text equals its test variant's
                    // title, or an empty title when the variant is null.
                    var column = TestVariantPresetEditForm.FindColumnWithText(variantsListView, tvTitle);
                    var columnIndex = column.Index;
                    lvi.SubItems[columnIndex].Text = value.TestVariantValue.Name;
                }

                // Every row starts checked, so all variants are selected by default.
                lvi.Checked = true;


                // Marks the primary variant in bold.
                if (tcv.IsPrimary)
                {
                    lvi.Font = SkinHelper.StandardFontBold;
                }

                // The Tag is what SelectedVariantValues reads and compares against.
                lvi.Tag = tcv.TestCaseVariantValues;
                variantsListView.Items.Add(lvi);
            }

            variantsListView.ColumnTypes = columnTypes.ToArray();
        }

        #endregion


        #region control's events

        private void variantsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        #endregion


        #region form load / close

        private void variantsListView_SizeChanged(object sender, EventArgs e)
        {
            // Gives each column an equal share of the width, e.g. 4 columns get 0.25 each.
            var widths = new List<double>();
            foreach (ColumnHeader ch in variantsListView.Columns)
            {
                widths.Add(1.0 / variantsListView.Columns.Count);
            }

            FormHelper.ResizeListViewColumns(variantsListView, widths.ToArray());
        }

        private void testCaseVariantsSequenceControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();
                UpdateUI();

                // Hooks the owning form's FormClosing when the control is already placed on a
                // form; the handler does nothing.
                var f = FindForm();
                if (f != null)
                {
                    f.FormClosing += form_FormClosing;
                }

                // Called directly because the columns were just rebuilt and no size change may
                // follow.
                variantsListView_SizeChanged(null, null);
                // Set last, so the getter still returns null while filling runs.
                _isLoaded = true;
            }
        }

        private void form_FormClosing(Object sender, FormClosingEventArgs e)
        {
        }

        #endregion

        #region button events

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Redraw is paused, but each change still fires ItemChecked, so UpdateUI and
            // CheckChanged run once per newly checked row.
            using (TemporaryRedrawPauser trp = new TemporaryRedrawPauser(variantsListView))
            {
                foreach (ListViewItem lvi in variantsListView.Items)
                {
                    lvi.Checked = true;
                }
            }
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            using (TemporaryRedrawPauser trp = new TemporaryRedrawPauser(variantsListView))
            {
                // Only already checked rows are visited.
                foreach (var lvi in variantsListView.CheckedItems)
                {
                    ListViewItem item = lvi as ListViewItem;
                    if (item != null)
                    {
                        item.Checked = false;
                    }
                }
            }
        }


        #endregion

        private void variantsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            UpdateUI();

            // Raised after the button states are refreshed, for every single check change,
            // including those made by the buttons and the setter.
            if (CheckChanged != null)
                CheckChanged(this, EventArgs.Empty);
        }

        public event EventHandler CheckChanged;
    }
}
