/*
 * A dialog that lists the items chained to one element in a read-only grid. Initialize must set
 * that element before the form loads. Load restores saved window state and fills the grid from
 * ChainingManager, wrapping each item so the grid columns bind to flat properties. Each selection
 * or focus change reruns UpdateUI, which enables go-to and delete only for a single selected row.
 * Go-to stores ObjectToGoTo and closes with OK, while a confirmed delete removes the link, sets
 * SomethingChanged and refills the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using SybeNix.AppVersion;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.RuntimeWindowsMain.Code.UI;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Chaining
    {
    public partial class ShowChainedItemsForm : ExtendedFormBase
        {
        /// <summary>
        /// This must be set before Load, because fill, UpdateUI and the row styling all read it.
        /// </summary>
        private IChainElement _chainElement;

        public ShowChainedItemsForm()
            {
            InitializeComponent();

            // Pixel scrolling is applied only at run time, not when the form is hosted in the
            // designer.
            if (!DesignMode)
                itemsGridView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
            }

        /// <summary>
        /// Only the go-to path sets this, just before closing with OK; otherwise it stays null.
        /// </summary>
        public DBObjectBase ObjectToGoTo
            {
            get;
            private set;
            }


        /// <summary>
        /// Set after a confirmed delete so the caller can see the chain changed, even if the dialog
        /// then closes with Cancel.
        /// </summary>
        public bool SomethingChanged
            {
            get;
            private set;
            }

        public void Initialize(IChainElement chainElement)
            {
            _chainElement = chainElement;
            }

        private void ShowLinkedItemsForm_Load(object sender, EventArgs e)
            {
            // State is restored first; CenterToParent then positions the form relative to its
            // parent.
            WinFormsPersistanceHelper.RestoreState(this);

            InitiallyFillLists();
            CenterToParent();

            FillItemToControls();

            UpdateUI();
            }

        protected override void FillItemToControls()
            {
            base.FillItemToControls();

            fill();

            UpdateUI();
            }

        private void fill()
            {
            // With no current project or user the grid is not refilled and keeps its existing
            // DataSource, which is none on first load.
            if (AppHost.MainHost.Current.CurrentProject?.Settings.CurrentUser != null)
                {
                // Wrapping gives the grid properties whose names match the columns' FieldName
                // values.
                Wrapper[] asArray = ChainingManager
                    .GetChainedItems(_chainElement, true, true).Select(i =>
                                                                           {
                                                                           return new Wrapper(i);
                                                                           }).ToArray();
                itemsGridControl.DataSource = asArray;
                }
            }

        public override void UpdateUI()
            {
            base.UpdateUI();

            // Both buttons need exactly one selected row; with no selection or several rows, both
            // are disabled.
            if (itemsGridView.GetSelectedDataRowCount() == 1)
                {
                // With one selected row, index 0 is that row. An item with the current element's
                // ID but another table name counts as a different item and stays deletable.
                var chainElement = ((Wrapper)itemsGridView.GetRow(itemsGridView.GetSelectedRows()[0])).ChainElement;

                // if it's a rogue element, don't allow goto
                buttonGotoItem.Enabled = chainElement.IsHotLinkable;

                // allow to delete if not current element
                buttonDelete.Enabled = _chainElement.ChainItemID != chainElement.ChainItemID
                                       || _chainElement.ChainItemTableName != chainElement.ChainItemTableName;
                }
            else
                {
                buttonGotoItem.Enabled = false;
                buttonDelete.Enabled = false;
                }
            }

        private void buttonGotoItem_Click(object sender, EventArgs e)
            {
            // The button is only enabled when exactly one row is selected, so index 0 is that row.
            var row = itemsGridView.GetRow(itemsGridView.GetSelectedRows()[0]);
            if (row != null)
                {
                // The cast throws if the chained element is not a DBObjectBase.
                ObjectToGoTo = (DBObjectBase)((Wrapper)row).ChainElement;

                // DialogResult is set before Close so the caller sees OK and can then read
                // ObjectToGoTo.
                DialogResult = DialogResult.OK;
                Close();
                }
            }

        private void workbookGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
            {
            UpdateUI();
            }

        private void workbookGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
            {
            UpdateUI();
            }

        private void itemsGridView_DoubleClick(object sender, EventArgs e)
            {
            MyGridView view = itemsGridView;
            // The mouse position is hit-tested in grid coordinates so that double-clicks on
            // headers or empty space do nothing.
            GridHitInfo info = view.CalcHitInfo(itemsGridControl.PointToClient(MousePosition));

            if (info.InRow && info.InRowCell)
                {
                // The grid is focused and UpdateUI runs first so that buttonGotoItem.Enabled
                // reflects the clicked row before the click is simulated.
                view.GridControl.Focus();
                view.GridControl.Select();
                UpdateUI();

                if (buttonGotoItem.Enabled)
                    buttonGotoItem.PerformClick();
                }
            }

        private void ShowLinkedItemsForm_FormClosing(object sender, FormClosingEventArgs e)
            {
            // Pairs with RestoreState in Load.
            WinFormsPersistanceHelper.SaveState(this);
            }

        private void buttonDelete_Click(object sender, EventArgs e)
            {
            IntroductionController.CheckAskShowIntroduction(KnownIntroductions.RemoveLink);

            // Delete runs only on Yes; No is the default button, so pressing Enter cancels.
            if (MyMessageBox.Show(new MyMessageBoxInformation
                                          {
                                              Owner = this,
                                              Text = Resources.ConfirmDeleteLink,
                                              Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                                              Buttons = MessageBoxButtons.YesNo,
                                              Icon = MessageBoxIcon.Question,
                                              DefaultButton = MessageBoxDefaultButton.Button2
                                          }
                                      .SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                                      .SetButtonText(DialogResult.No, Resources.SR_Cancel))
                == DialogResult.Yes)
                {
                var chainElement = ((Wrapper)itemsGridView.GetRow(itemsGridView.GetSelectedRows()[0])).ChainElement;

                // The selected element is removed from the current element's chain. The grid is
                // then refilled from ChainingManager, and UpdateUI re-evaluates the buttons
                // against the new rows.
                ChainingManager.RemoveElementFromChainUniqueID(_chainElement, chainElement);
                SomethingChanged = true;
                fill();
                UpdateUI();
                }
            }

        private void itemsGridView_RowStyle(object sender, RowStyleEventArgs e)
            {
            // Negative handles are not data rows, so only data rows get styled.
            if (e.RowHandle >= 0)
                {
                if (sender is GridView view)
                    {
                    // Bolds the current element's row: the same ID in the same table.
                    long currentItemId = ConvertHelper.ToInt32(view.GetRowCellDisplayText(e.RowHandle,
                                                                                          view.Columns[
                                                                                              "ChainItemID"]));
                    // The ID is parsed back from the cell's display text, for example "42" gives
                    // 42. The table name must match too, so a same-ID item from another table
                    // stays in normal weight.
                    if (currentItemId == _chainElement.ChainItemID
                        && ((Wrapper)view.GetRow(e.RowHandle)).ChainElement.ChainItemTableName == _chainElement.ChainItemTableName)
                        e.Appearance.Font = SkinHelper.StandardFontBold;
                    }
                }
            }

        private void ShowLinkedItemsForm_Shown(object sender, EventArgs e)
            {
            // Runs once the form is visible, after Load has filled the grid.
            IntroductionController.CheckAskShowIntroduction(KnownIntroductions.LinkedItems);
            }

        #region Nested type: Wrapper

        /// <summary>
        /// A read-only row object for the grid; renaming a property breaks the column whose
        /// FieldName uses it.
        /// </summary>
        private class Wrapper
            {
            public Wrapper(IChainElement chainElement)
                {
                ChainElement = chainElement;
                }

            public IChainElement ChainElement
                {
                get;
                }

            public int ChainItemID => ChainElement.ChainItemID;

            public string ChainItemName => ChainElement.ChainItemName;

            public string ChainItemUserReadableType => ChainElement.ChainItemUserReadableType;

            public string ChainItemVisualParentPath => ChainElement.ChainItemVisualParentPath;

            public string UserReadableReviewItemEditState
                {
                get
                    {
                    // Combines the review state and the custom status. For example, a
                    // non-reviewable element with status "Open" gives " Open", trimmed to "Open".
                    // A reviewable element in state "Draft" with a null status gives "Draft".
                    string status = ChainElement.ChainItemCustomStatus ?? String.Empty;

                    var reviewable = ChainElement as IReviewable;
                    return ((reviewable == null ? String.Empty : reviewable.UserReadableReviewItemEditState) + " " + status)
                        .Trim();
                    }
                }
            }

        #endregion
        }
    }
