/*
 * Shows the current project's quick styles in a grid grouped and sorted by category, and lets the
 * user create, edit or delete them. New and edited styles go through a QuickStyleEditForm dialog,
 * while deletion needs a confirmation box first. After each stored change the grid is refilled
 * from the project's quick manager and the button states are recomputed. Host code can subscribe
 * to Before/After events around storing and to an event after deletion.
 */
using System;
using System.Windows.Forms;

using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Specialized.MessageBox;

using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;

namespace SybeNix.Main.UI.TestUnitsAndCases.QuickStyles
{
    public partial class QuickStylesControl : ExtendedUserControlBase
    {
        public QuickStylesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Will be triggered before a new quick style is stored
        /// </summary>
        public event EventHandler BeforeNew;

        /// <summary>
        /// Each raiser calls its event only when at least one handler is attached, so raising with
        /// no subscribers does nothing.
        /// </summary>
        private void OnBeforeNew(EventArgs args)
        {
            if (BeforeNew != null)
            {
                BeforeNew(this, args);
            }
        }

        /// <summary>
        /// Will be triggered after a new quick style was stored
        /// </summary>
        public event EventHandler AfterNew;

        private void OnAfterNew(EventArgs args)
        {
            if (AfterNew != null)
            {
                AfterNew(this, args);
            }
        }

        /// <summary>
        /// Will be triggered when quick styles were deleted
        /// </summary>
        public event EventHandler AfterDelete;

        private void OnAfterDelete(EventArgs args)
        {
            if (AfterDelete != null)
            {
                AfterDelete(this, args);
            }
        }

        /// <summary>
        /// Will be triggered before an edited quick style is stored
        /// </summary>
        public event EventHandler BeforeEdit;

        private void OnBeforeEdit(EventArgs args)
        {
            if (BeforeEdit != null)
            {
                BeforeEdit(this, args);
            }
        }

        /// <summary>
        /// Will be triggered after an edited quick style was stored
        /// </summary>
        public event EventHandler AfterEdit;

        private void OnAfterEdit(EventArgs args)
        {
            if (AfterEdit != null)
            {
                AfterEdit(this, args);
            }
        }

        #region Event handling methods

        private void quicksListView_DoubleClick(object sender, EventArgs e)
        {
            // Skipped when nothing is selected, because the edit handler reads the first entry of
            // the selected rows.
            if (stylesGridView.SelectedRowsCount > 0)
            {
                buttonEdit.PerformClick();
            }
        }

        #endregion

        #region Extended MyUserControl Methods

        public override void UpdateUI()
        {
            base.UpdateUI();
            // Edit works on a single row and is enabled only with exactly one selected row, while
            // delete handles any count; with 3 rows selected, edit is off and delete is on.
            buttonEdit.Enabled = stylesGridView.SelectedRowsCount == 1;
            buttonDelete.Enabled = stylesGridView.SelectedRowsCount > 0;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            fillGrid();
        }

        #endregion

        #region Helper Methods

        private void fillGrid()
        {
            // The whole collection is fetched again on every call, so the grid reflects styles
            // just stored or deleted.
            QuickStyleCollection aView = Host.Current.CurrentProject.QuickManager.GetAllQuickStyles();
            stylesGridControl.DataSource = aView;
            // Runs after the new data source is set, so the grouping helper sees the current
            // category values.
            XtraGridViewGroupingHelper.HideGroupingWhenOnlyOneValue(stylesGridView, gridColumn10);
        }

        #endregion

        #region Event Handling Methods

        private void QuickStylesControl_Load(object sender, EventArgs e)
        {
            // Outside design mode only, so the designer never reaches the project through
            // Host.Current.
            if (!DesignMode)
            {
                //Initialize user control before loading
                InitiallyFillLists();
                // Controls are filled before UpdateUI so button states are computed from the
                // loaded rows.
                FillItemToControls();
                UpdateUI();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // The style is created before the dialog opens; if the dialog is cancelled it is never
            // stored and the grid is left unchanged.
            QuickStyle aQuickStyle = Host.Current.CurrentProject.QuickManager.CreateNewQuickStyle();

            using (QuickStyleEditForm aEdit = new QuickStyleEditForm())
            {
                aEdit.Initialize(aQuickStyle);

                if (aEdit.ShowDialog(this) == DialogResult.OK)
                {
                    // BeforeNew fires before Store, and AfterNew fires only after the grid and
                    // buttons are refreshed, so its handlers see the new row.
                    OnBeforeNew(EventArgs.Empty);
                    aQuickStyle.Store();
                    fillGrid();
                    UpdateUI();
                    OnAfterNew(EventArgs.Empty);
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Relies on UpdateUI enabling this button only when exactly one row is selected; a row
            // that is not a QuickStyle gives null and ends the handler.
            QuickStyle aQuickStyle =
                stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0]) as QuickStyle;
            if (aQuickStyle == null)
            {
                return;
            }

            using (QuickStyleEditForm aEdit = new QuickStyleEditForm())
            {
                aEdit.Initialize(aQuickStyle);
                if (aEdit.ShowDialog(this) == DialogResult.OK)
                {
                    OnBeforeEdit(EventArgs.Empty);
                    aQuickStyle.Store();
                    fillGrid();
                    UpdateUI();
                    OnAfterEdit(EventArgs.Empty);
                }
                else
                {
                    // The dialog was given the same object the grid shows, so on cancel Reload is
                    // called on it to replace the dialog's unsaved changes.
                    aQuickStyle.Reload();
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not delete.
            MyMessageBoxInformation aMessageBoxInfo = new MyMessageBoxInformation
                                                          {
                                                              Owner = this,
                                                              Text =
                                                                  Resources.
                                                                  ConfirmDeleteQuickStyleFields,
                                                              Caption = @"SybeNix Management",
                                                              Buttons = MessageBoxButtons.YesNo,
                                                              Icon = MessageBoxIcon.Question,
                                                              DefaultButton =
                                                                  MessageBoxDefaultButton.Button2
                                                          };
            aMessageBoxInfo.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(
                DialogResult.No, Resources.SR_Cancel);

            if (MyMessageBox.Show(aMessageBoxInfo) == DialogResult.Yes)
            {
                // Every selected row handle is visited and rows that are not QuickStyle objects
                // are skipped; the grid is refilled once after the loop, not per deletion.
                foreach (int aIndex in stylesGridView.GetSelectedRows())
                {
                    QuickStyle aQuickStyle = stylesGridView.GetRow(aIndex) as QuickStyle;
                    if (aQuickStyle == null)
                    {
                        continue;
                    }
                    aQuickStyle.Delete();
                }
                fillGrid();
                UpdateUI();
                OnAfterDelete(EventArgs.Empty);
            }
        }

        private void stylesGridView_FocusedRowChanged(object sender,
                                                      DevExpress.XtraGrid.Views.Base.
                                                          FocusedRowChangedEventArgs e)
        {
            // Focus and selection changes both recompute which buttons are enabled.
            UpdateUI();
        }

        private void stylesGridView_SelectionChanged(object sender,
                                                     DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateUI();
        }

        #endregion
    }
}
