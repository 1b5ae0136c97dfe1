/*
 * Lists the current project's attribute styles in a read-only grid, grouped and sorted by UI
 * category, and lets the user create, edit or delete them. New and Edit open
 * AttributeStyleEditForm on a style object and only store it when the dialog returns OK, while
 * Delete asks for confirmation first. After each successful change the grid is rebuilt from the
 * attribute manager, button states are refreshed and the matching After event is raised. UpdateUI
 * is the single place that enables or disables the buttons from the current selection.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.Properties;
using SybeNix.Main.AppHost;
using SybeNix.Main.UI.Attributes;
using SybeNix.Main.UI.TestUnitsAndCases.QuickStyles;

namespace SybeNix.Main.Attributes
{
    public partial class AttributeStylesControl : ExtendedUserControlBase
    {
        public AttributeStylesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised after the user confirms the dialog but before the new style is stored, so
        /// handlers run while it is not yet saved.
        /// </summary>
        public event EventHandler BeforeNew;

        private void OnBeforeNew(EventArgs args)
        {
            BeforeNew?.Invoke(this, args);
        }

        public event EventHandler AfterNew;

        private void OnAfterNew(EventArgs args)
        {
            AfterNew?.Invoke(this, args);
        }

        public event EventHandler AfterDelete;

        private void OnAfterDelete(EventArgs args)
        {
            AfterDelete?.Invoke(this, args);
        }


        public event EventHandler BeforeEdit;

        private void OnBeforeEdit(EventArgs args)
        {
            BeforeEdit?.Invoke(this, args);
        }

        public event EventHandler AfterEdit;

        private void OnAfterEdit(EventArgs args)
        {
            AfterEdit?.Invoke(this, args);
        }

        /// <summary>
        /// UpdateUI runs first so the selection count and the edit button's state reflect the row
        /// just double-clicked.
        /// </summary>
        private void attributesListView_DoubleClick(object sender, EventArgs e)
        {
            UpdateUI();
            // We use the edit-Button, but only if at least one attribute is selected
            if (stylesGridView.GetSelectedDataRowCount() <= 0)
            {
                return;
            }

            buttonEdit.PerformClick();
        }

        /// <summary>
        /// Counts only selected data rows: with 0 both buttons are off, with 1 both are on, with 3
        /// only Delete is on.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            var selectedCount = stylesGridView.GetSelectedDataRowCount();

            // We can edit only if exactly one entry is selected
            buttonEdit.Enabled = (selectedCount == 1);

            // Can delete if at least one entry is selected
            buttonDelete.Enabled = (selectedCount > 0);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            fillGrid();
        }

        /// <summary>
        /// Replaces the data source with a fresh list from the attribute manager on every call, so
        /// stored or deleted styles appear without tracking single rows, then reapplies grouping on
        /// the category column.
        /// </summary>
        private void fillGrid()
        {
            var styles = MainHost.Current.CurrentProject.AttributeManager.GetAllAttributeStyles();
            stylesGridControl.DataSource = styles;
            XtraGridViewGroupingHelper.HideGroupingWhenOnlyOneValue(stylesGridView, gridColumn10);
        }

        /// <summary>
        /// Skipped in the designer, where MainHost.Current and the project are not set up.
        /// </summary>
        private void AttributeStylesControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
            }
        }

        #region Event handlers
        /// <summary>
        /// The style is created before the dialog; if the dialog is not confirmed it is never
        /// stored and nothing else happens.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Create a new style instance
            var newAttributeStyle = MainHost.Current.CurrentProject.AttributeManager.CreateNewAttributeStyle();

            using (var dlg = new AttributeStyleEditForm())
            {
                dlg.Initialize(newAttributeStyle);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OnBeforeNew(EventArgs.Empty);

                    newAttributeStyle.Store();

                    fillGrid();

                    UpdateUI();
                    OnAfterNew(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Edit is enabled only for exactly one selected data row, so index 0 is that selection.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Use only the selected attribute
            var attributeStyle = (AttributeStyle)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0]);
            // GetRow yields null when the handle is not a data row, such as a group row.
            if (attributeStyle == null) return;

            using (var dlg = new AttributeStyleEditForm())
            {
                dlg.Initialize(attributeStyle);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OnBeforeEdit(EventArgs.Empty);

                    attributeStyle.Store();

                    fillGrid();
                    UpdateUI();
                    OnAfterEdit(EventArgs.Empty);
                }
                else
                {
                    // On cancel the style is reloaded so the object shown in the grid drops any
                    // values the dialog changed on it.
                    attributeStyle.Reload();
                }
            }
        }

        /// <summary>
        /// The caption carries only the major part of the application version.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Ask the user
            var result = MyMessageBox.Show(new MyMessageBoxInformation()
            {
                Owner = this,
                Text = Resources.SR_AttributeStylesControl_buttonDeleteClick_SelectedAttributeStyles,
                Caption = $"SybeNix Management {SybeNix.AppVersion.AppVersionInfo.Version.Major}",
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2,
            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
            .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (result == DialogResult.Yes)
            {
                // Delete every selected item
                foreach (var id in stylesGridView.GetSelectedRows())
                {
                    // Row handles are resolved one by one; handles without a data row give null
                    // and are skipped by the null-conditional call.
                    var attributeStyle = (AttributeStyle)stylesGridView.GetRow(id);
                    attributeStyle?.Delete();
                }

                fillGrid();
                UpdateUI();
                OnAfterDelete(EventArgs.Empty);
            }
        }



        #endregion

        private void stylesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        private void stylesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateUI();
        }
    }
}
