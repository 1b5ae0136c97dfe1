/*
 * Shows the current project's test variants in a grid and lets the user create, edit, delete and
 * reorder them. Each action goes through the project's test variant manager or the variant object
 * itself, then fillGrid rebinds the grid to a fresh list from the manager and UpdateUI recomputes
 * the enabled buttons from the grid selection. Rows are sorted by the hidden OrderPosition column,
 * so the shown order follows the stored positions. During a move, the _omitUpdate flag holds back
 * button updates, and a single UpdateUI call runs once the move is done.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.TestUnitsAndCases.TestVariants
{
    public partial class TestVariantsControl : ExtendedUserControlBase
    {
        /// <summary>
        /// While true, UpdateUI leaves the buttons alone; it is set only around a move, so that the
        /// selection and focus events raised while the grid is rebound do not recompute button
        /// states midway.
        /// </summary>
        private bool _omitUpdate;

        public TestVariantsControl()
        {
            InitializeComponent();

            // At runtime the hidden OrderPosition column becomes the first ascending sort key; in
            // the designer this is skipped.
            if(!DesignMode)
            {
                invisibleSortGridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                invisibleSortGridColumn.SortIndex = 0;
            }
        }

        /// <summary>
        /// A double-click opens the edit dialog through the Edit button, but only if at least one
        /// row is selected once the button states are refreshed.
        /// </summary>
        private void attributeStylesListView_DoubleClick(object sender, EventArgs e)
        {
            UpdateUI();

            if(variantsGridView.GetSelectedDataRowCount()>0)
            {
                buttonEdit.PerformClick();
            }
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            if(!_omitUpdate)
            {
                int selectedItemCount = variantsGridView.GetSelectedDataRowCount();

                // Edit and the two move buttons need exactly one selected row, while Delete
                // accepts any number above zero.
                buttonEdit.Enabled = (selectedItemCount == 1);
                buttonDelete.Enabled = (selectedItemCount > 0);
                // Move Up is off for the top row (index 0); Move Down is off for the last row,
                // e.g. with 5 rows, selected index 4 fails 4 < 4.
                buttonMoveUp.Enabled = (selectedItemCount == 1) && variantsGridView.GetSelectedRows()[0] > 0;
                buttonMoveDown.Enabled = (selectedItemCount == 1) &&
                                         variantsGridView.GetSelectedRows()[0] < variantsGridView.RowCount - 1;
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            fillGrid();
        }

        private void fillGrid()
        {
            // The whole data source is replaced, so the grid shows what the manager returns after
            // each change.
            var allTestVariants = MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants();

            variantsGridControl.DataSource = allTestVariants;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            var newAttributeStyle = MainHost.Current.CurrentProject.TestVariantManager.CreateNewTestVariant();

            using(var editForm = new TestVariantEditForm())
            {
                editForm.Initialize(newAttributeStyle);

                if(editForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The new variant goes after the existing rows: with 3 rows it gets position
                    // 4, and the ascending sort shows it last.
                    newAttributeStyle.OrderPosition = variantsGridView.RowCount + 1;

                    newAttributeStyle.Store();

                    fillGrid();

                    UpdateUI();
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var attributeStyle = (TestVariant)variantsGridView.GetRow(variantsGridView.GetSelectedRows()[0]);

            using(var editForm = new TestVariantEditForm())
            {
                editForm.Initialize(attributeStyle);

                if(editForm.ShowDialog(this) == DialogResult.OK)
                {
                    attributeStyle.Store();

                    fillGrid();

                    UpdateUI();
                }
                else
                {
                    // On cancel the variant is reloaded, because the dialog edited the same
                    // instance the grid is bound to.
                    attributeStyle.Reload();
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var toDeleteItems = new TestVariantCollection();
            // Every selected variant is gathered so the manager can check references for the whole
            // set at once.
            toDeleteItems.AddRange(variantsGridView.GetSelectedRows().Select(item => (TestVariant)variantsGridView.GetRow(item)));

            // If any selected variant is still referenced, a warning is shown and nothing is
            // deleted.
            if(toDeleteItems.Count>0 && MainHost.Current.CurrentProject.TestVariantManager.HasElementReferences(toDeleteItems))
            {
                MyMessageBox.Show(new MyMessageBoxInformation
                                  {Owner = this, Text = Resources.SR_TestVariantsControl_buttonDeleteClick_Cannot01,
                                      Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major), Buttons = MessageBoxButtons.OK,
                                      Icon = MessageBoxIcon.Warning});
            }
            else
            {
                // The confirmation defaults to its second button (No), so pressing Enter does not
                // delete.
                if(MyMessageBox
                       .Show(new MyMessageBoxInformation
                             {
                                 Owner = this, Text = Resources.SR_TestVariantsControl_buttonDeleteClick_DoYouReallyWantToDeleteTheSelectedTestVariant,
                                 Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major), Buttons = MessageBoxButtons.YesNo,
                                 Icon = MessageBoxIcon.Question, DefaultButton = MessageBoxDefaultButton.Button2
                             }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
                {
                    // Rows are read from the grid before fillGrid rebinds it, so the indices still
                    // match the selection.
                    foreach(int selectedRow in variantsGridView.GetSelectedRows())
                    {
                        ((TestVariant)variantsGridView.GetRow(selectedRow)).Delete();
                    }

                    fillGrid();

                    UpdateUI();
                }
            }
        }

        private void testVariantsControl_Load(object sender, EventArgs e)
        {
            if(!DesignMode)
            {
                // The fill runs in order: lists first, then the item data (which calls fillGrid),
                // then the button states that depend on the filled grid.
                InitiallyFillLists();

                FillItemToControls();

                UpdateUI();
            }
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            _omitUpdate = true;

            try
            {
                // The single selected row is moved one place up, and the grid is then rebound so
                // it shows the new positions.
                variantsGridView.MoveItemUpByOne(variantsGridView.GetSelectedRows()[0], MainHost.Current.ThreadPoolManager);

                fillGrid();
            }
            finally
            {
                _omitUpdate = false;
            }

            UpdateUI();
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            _omitUpdate = true;

            try
            {
                variantsGridView.MoveItemDownByOne(variantsGridView.GetSelectedRows()[0], MainHost.Current.ThreadPoolManager);

                fillGrid();
            }
            finally
            {
                _omitUpdate = false;
            }

            UpdateUI();
        }

        /// <summary>
        /// Focus and selection changes both refresh the buttons, as either one can change what is
        /// selected.
        /// </summary>
        private void variantsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        private void variantsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateUI();
        }
    }
}
