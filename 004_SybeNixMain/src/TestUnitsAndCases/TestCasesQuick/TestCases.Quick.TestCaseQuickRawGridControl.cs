/*
 * A user control that shows one test case variant's quick rows in an editable grid, lets the user
 * delete rows and move them up or down, and writes the result back. Initialize must run first to
 * set the test case and variant. FillItemToControls then builds a DataTable with the data source
 * generator and the columns with the column creator. FillControlsToItem walks the table in order,
 * saves each row through the row storer with its position, and then deletes the rows queued by the
 * delete link. UpdateUI recomputes which links are enabled and runs after every grid event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.TestUnitsAndCases.TestCasesQuick
{
    public class TestCaseQuickRawGridControl : ExtendedUserControlBase
    {
        #region Constructors

        public TestCaseQuickRawGridControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Must be called before FillItemToControls, which reads both stored values; the checks
        /// reject test cases that are not quick or have no quick style.
        /// </summary>
        public void Initialize(TestCase testCase, TestCaseVariant variantToSelect)
        {
            if (testCase == null)
                throw new ArgumentNullException();

            if (!testCase.IsQuick)
                throw new ArgumentException(@"Test case must be a Quick test case.", "testCase");

            if (testCase.QuickStyle == null)
                throw new ArgumentException(@"Test case must have a Quick style associated.", "testCase");

            _testCase = testCase;
            _variantToSelect = variantToSelect;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Queued deletions belong to the previous table. The reload rebuilds rows from the
            // variant, so the queue starts empty.
            _quickRowsToDelete.Clear();

            TestCasesQuickDataSourceGenerator dataSourceGenerator = new TestCasesQuickDataSourceGenerator(_testCase.QuickStyle, _variantToSelect.QuickRows);
            DataTable dataTable = dataSourceGenerator.Generate();

            // Passing true makes every created column editable.
            TestCaseQuickGridColumnCreator columnCreator = new TestCaseQuickGridColumnCreator(_testCase.QuickStyle, true);
            columnCreator.CreateColumns(dataTable, gridView);

            gridControl.DataSource = dataTable;

            gridView.OptionsBehavior.Editable = true;
            UpdateUI();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // Delete is allowed in cell-select mode, or when the first selected row is a data row
            // and not the new-item row at the bottom.
            deleteLink.Enabled = gridView.IsCellSelect ||
                                 (gridView.GetSelectedDataRowCount() > 0 &&
                                  !gridView.IsNewItemRow(gridView.GetSelectedRows()[0]));

            // Int32.MinValue is treated as "no focused row". The index is taken from the first
            // selected row. For example, with RowCount 4, move up is enabled only for indexes 1
            // and 2, and move down only for indexes 0 and 1.
            bool isFocusedRowSet = gridView.FocusedRowHandle != Int32.MinValue && gridView.RowCount > 1;
            int rowIndex = isFocusedRowSet ? gridView.ViewRowHandleToDataSourceIndex(gridView.GetSelectedRows()[0]) : -1;
            moveUpLink.Enabled = isFocusedRowSet && rowIndex > 0 && rowIndex < gridView.RowCount - 1;
            moveDownLink.Enabled = isFocusedRowSet && !gridView.IsNewItemRow(gridView.FocusedRowHandle) && rowIndex < gridView.RowCount - 2;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            DataTable dataTable = (DataTable)gridControl.DataSource;
            int index = 0;

            // Table order is the order the user arranged with the move links, so the running index
            // becomes each row's OrderPosition. Rows added in the grid carry null in the hidden
            // column, and the storer creates a business row for them.
            foreach (DataRow dataRow in dataTable.AsEnumerable())
            {
                TestCaseQuickRow quickRow = dataRow.Field<TestCaseQuickRow>(TestCasesQuickDataSourceGenerator.HiddenColumnName);
                new TestCaseQuickRowStorer(_variantToSelect).StoreRowToObject(quickRow, dataRow, index);
                index++;
            }

            // Deletion runs only after the remaining rows are stored. The queue is then emptied so
            // the same objects are not deleted twice.
            foreach (TestCaseQuickRow quickRow in _quickRowsToDelete)
                quickRow.Delete();
            _quickRowsToDelete.Clear();
        }
        
        #endregion

        #region Private methods
        private void gridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            UpdateUI();
        }

        private void gridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Rows added in the grid have no business object, so only existing rows are queued. The
        /// actual deletion waits until FillControlsToItem.
        /// </summary>
        private void deleteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int rowIndex = gridView.GetSelectedRows()[0];
            var row = (DataRowView)gridView.GetRow(rowIndex);
            TestCaseQuickRow quickRow = row.Row.Field<TestCaseQuickRow>(TestCasesQuickDataSourceGenerator.HiddenColumnName);

            if (quickRow != null)
                _quickRowsToDelete.Add(quickRow);

            gridView.DeleteRow(rowIndex);

            UpdateUI();
        }

        private void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateUI();
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        private void moveUpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            moveFocusedRow(-1, -1);
        }

        private void moveDownLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            moveFocusedRow(1, 1);
        }

        /// <summary>
        /// A DataRow cannot be moved in place. Its values, including the hidden business object,
        /// are copied into a new row, the old row is removed, and the copy is inserted at index
        /// plus add. For example, a focused row at index 2 with add -1 is reinserted at index 1,
        /// and focus then moves to the handle at index 1.
        /// </summary>
        private void moveFocusedRow(int add, int focusAdd)
        {
            int rowHandle = gridView.FocusedRowHandle;
            int rowIndex = gridView.ViewRowHandleToDataSourceIndex(rowHandle);

            var dataTable = (DataTable)gridControl.DataSource;
            DataRow oldRow = dataTable.Rows[rowIndex];
            DataRow newRow = dataTable.NewRow();
            newRow.ItemArray = oldRow.ItemArray;

            dataTable.Rows.Remove(oldRow);
            dataTable.Rows.InsertAt(newRow, rowIndex + add);

            // GetRowHandle turns the new data source index back into a view handle so focus
            // follows the moved row.
            gridView.FocusedRowHandle = gridView.GetRowHandle(rowIndex + focusAdd);
        }

        #endregion

        #region Windows Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sorting, grouping, filtering and column moving are switched off, so the grid's order
        /// stays the table order that becomes OrderPosition. The new-item row sits at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseQuickRawGridControl));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.deleteLink = new ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyTransparentHyperLinkEdit();
            this.moveUpLink = new ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyTransparentHyperLinkEdit();
            this.moveDownLink = new ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyTransparentHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl.EmbeddedNavigator.TextLocation")));
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView_InitNewRow);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView_RowUpdated);
            // 
            // deleteLink
            // 
            this.deleteLink.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            resources.ApplyResources(this.deleteLink, "deleteLink");
            this.deleteLink.BackColor = System.Drawing.Color.Transparent;
            this.deleteLink.DisabledLinkColor = System.Drawing.SystemColors.GrayText;
            this.deleteLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.deleteLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.deleteLink.Name = "deleteLink";
            this.deleteLink.TabStop = true;
            this.deleteLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.deleteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deleteLink_LinkClicked);
            // 
            // moveUpLink
            // 
            this.moveUpLink.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            resources.ApplyResources(this.moveUpLink, "moveUpLink");
            this.moveUpLink.BackColor = System.Drawing.Color.Transparent;
            this.moveUpLink.DisabledLinkColor = System.Drawing.SystemColors.GrayText;
            this.moveUpLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.moveUpLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.moveUpLink.Name = "moveUpLink";
            this.moveUpLink.TabStop = true;
            this.moveUpLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.moveUpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.moveUpLink_LinkClicked);
            // 
            // moveDownLink
            // 
            this.moveDownLink.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            resources.ApplyResources(this.moveDownLink, "moveDownLink");
            this.moveDownLink.BackColor = System.Drawing.Color.Transparent;
            this.moveDownLink.DisabledLinkColor = System.Drawing.SystemColors.GrayText;
            this.moveDownLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.moveDownLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.moveDownLink.Name = "moveDownLink";
            this.moveDownLink.TabStop = true;
            this.moveDownLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.moveDownLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.moveDownLink_LinkClicked);
            // 
            // TestCaseQuickRawGridControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("TestCaseQuickRawGridControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestCaseQuickRawGridControl.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.moveDownLink);
            this.Controls.Add(this.moveUpLink);
            this.Controls.Add(this.deleteLink);
            this.Controls.Add(this.gridControl);
            resources.ApplyResources(this, "$this");
            this.Name = "TestCaseQuickRawGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private fields

        private TestCase _testCase;
        private TestCaseVariant _variantToSelect;

        /// <summary>
        /// Business rows removed from the grid; they are only deleted on the next
        /// FillControlsToItem.
        /// </summary>
        private readonly List<TestCaseQuickRow> _quickRowsToDelete = new List<TestCaseQuickRow>();

        private IContainer components;

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyTransparentHyperLinkEdit deleteLink;
        private ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyTransparentHyperLinkEdit moveUpLink;
        private ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyTransparentHyperLinkEdit moveDownLink;
        #endregion
    }
}
