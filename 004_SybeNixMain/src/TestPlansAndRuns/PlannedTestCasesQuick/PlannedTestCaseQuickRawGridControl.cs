/*
 * Hosts an editable DevExpress grid that shows the Quick rows of one planned test case variant.
 * Initialize checks and keeps the test case and the variant. FillItemToControls then builds a
 * DataTable with PlannedTestCasesQuickDataSourceGenerator, has TestCaseQuickGridColumnCreator add
 * the columns and binds the table to the grid. Row-update, new-row, selection and focus events of
 * the grid all lead to UpdateUI.
 */
using System;
using System.ComponentModel;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.TestUnitsAndCases.TestCasesQuick;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick {
    public class PlannedTestCaseQuickRawGridControl : ExtendedUserControlBase {
        private PlannedTestCase _testCase;
        private PlannedTestCaseVariant _variantToSelect;

        public PlannedTestCaseQuickRawGridControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before FillItemToControls. testCase must be non-null, Quick and have a Quick
        /// style, or an exception is thrown. variantToSelect isn't checked here, but
        /// FillItemToControls reads its PlannedQuickRows, so it must be non-null by then.
        /// </summary>
        public void Initialize(PlannedTestCase testCase, PlannedTestCaseVariant variantToSelect) {
            if (testCase == null) {
                throw new ArgumentNullException();
            }
            if (!testCase.IsQuick) {
                throw new ArgumentException("Test case must be a Quick test case.", "testCase");
            }
            if (testCase.QuickStyle == null) {
                throw new ArgumentException("Test case must have a Quick style associated.", "testCase");
            }
            _testCase = testCase;
            _variantToSelect = variantToSelect;
        }

        public override void FillItemToControls() {
            base.FillItemToControls();

            // Uses the state stored by Initialize, so calling this first would dereference null
            // fields.
            var pctqdsg = new PlannedTestCasesQuickDataSourceGenerator(_testCase.QuickStyle, _variantToSelect.PlannedQuickRows);
            var dataTable = pctqdsg.Generate();
            var bcqgcc = new TestCaseQuickGridColumnCreator(_testCase.QuickStyle, false);
            bcqgcc.CreateColumns(dataTable, gridView);

            gridControl.DataSource = dataTable;

            gridView.OptionsBehavior.Editable = true;
        }

#region Update UI

        private void gridView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e) {
            UpdateUI();
        }

        private void gridView_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e) {
            UpdateUI();
        }

        private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            UpdateUI();
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            UpdateUI();
        }

        #endregion

        #region Components

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid. It hides all of the embedded navigator's buttons, turns off column
        /// moving, filtering, grouping, sorting and quick hiding of columns, and turns on automatic
        /// row height. The four handlers attached at its end feed UpdateUI.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseQuickRawGridControl));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();

            // gridControl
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
            this.gridControl.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("gridControl.EmbeddedNavigator.TextLocation");
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});

            // gridView
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView_InitNewRow);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView_RowUpdated);

            // Appearance
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PlannedTestCaseQuickRawGridControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PlannedTestCaseQuickRawGridControl.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;

            // PlannedTestCaseQuickRawGridControl
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridControl);
            resources.ApplyResources(this, "$this");
            this.Name = "PlannedTestCaseQuickRawGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.GridControl gridControl;

        #endregion
    }
}
