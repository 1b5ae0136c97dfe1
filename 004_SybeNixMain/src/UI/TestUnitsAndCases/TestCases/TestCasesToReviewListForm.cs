/*
 * Lists the test cases in the current project that wait for the current user's review in the
 * opened state, and lets the user open one in a detail dialog. Fill binds the grid to the test
 * case manager's query result and then asks the main window to refresh its test-case button. Fill
 * runs from the constructor and again after each detail dialog closes. The Details button and a
 * double-click both open the dialog through one method, and only for a single selected row. Window
 * state is restored on load and saved on closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Main;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using DevExpress.XtraEditors;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases
{
    /// <summary>
    /// Form shows any test cases that need review.
    /// </summary>
    public class TestCasesToReviewListForm : ExtendedFormBase
    {
        /// <summary>
        /// Designer components container, disposed in Dispose only when disposing is true.
        /// </summary>
        private IContainer components;
        private MyGridControl testCasesToReviewGridViewControl;
        private MyGridView testCaseListView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pathColumn;
        private MySimpleButton buttonDetails;
        private MySimpleButton buttonClose;
        private MyPanelControl panelControl1;

        public TestCasesToReviewListForm()
        {
            InitializeComponent();
            this.Fill();
        }

        public void Fill()
        {
            // With no project or no current user the grid keeps its previous data source, but the
            // main form is still updated below.
            if (Host.Current.CurrentProject != null)
            {
                User user = Host.Current.CurrentProject.Settings.CurrentUser;
                if (user != null)
                {
                    TestCaseCollection testCasesToReview = Host.Current.CurrentProject.TestCaseManager.GetTestCaseToReviewForUser(user, TestCaseReviewItemEditState.Opened);
                    testCasesToReviewGridViewControl.DataSource = testCasesToReview;
                }
            }
            // The as-cast yields null if the handle does not belong to a MainForm, and then the
            // button update is skipped.
            MainForm mf = Control.FromHandle(Host.Current.MainFormHandle) as MainForm;
            if (mf != null)
            {
                mf.UpdateButtonShownTestCases();
            }
        }

        private void buttonDetails_Click(object sender, EventArgs e)
        {
            ShowSelectedTextCaseReviewDialog();
        }

        private void ShowSelectedTextCaseReviewDialog()
        {
            // Acts only when exactly one row is selected; with none or several selected, no dialog
            // opens and Fill is not called again.
            if (testCaseListView.SelectedRowsCount == 1)
            {
                object o = testCaseListView.GetRow(testCaseListView.GetSelectedRows()[0]);
                if (o != null)
                {
                    // Rows come from the TestCaseCollection bound in Fill, so each row object is
                    // cast to TestCase.
                    TestCase testCaseToEdit = (TestCase)o;
                    // The using block disposes the modal dialog once ShowDialog returns.
                    using (TestCaseToReviewDetailForm dialog = new TestCaseToReviewDetailForm())
                    {
                        dialog.CoreLoad(testCaseToEdit);
                        dialog.ShowDialog();
                    }
                }
                // Re-queries after the dialog so the list and the main form's button pick up
                // changes made in it.
                this.Fill();
            }
        }

        private void testCaseListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Enabled for any selection count above zero, while the dialog itself opens only for
            // exactly one.
            buttonDetails.Enabled = testCaseListView.SelectedRowsCount > 0;
        }

        private void TestCasesToReviewListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves window state so RestoreState can apply it on the next load.
            WinFormsPersistanceHelper.SaveState(this);
        }

        private void TestCasesToReviewListForm_Load(object sender, EventArgs e)
        {
            // Skipped at design time so the designer neither restores state nor runs the fill
            // steps.
            if (!this.DesignMode)
            {
                WinFormsPersistanceHelper.RestoreState(this);
                this.CenterToParent();

                // Runs these three steps in this order, after state is restored and the window is
                // centred on its parent.
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.UpdateUI();
            }
        }

        private void testCaseListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Applies the same enable rule when the focused row moves.
            buttonDetails.Enabled = testCaseListView.SelectedRowsCount > 0;
        }

        private void testCaseListView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click follows the same single-selection path as the Details button.
            ShowSelectedTextCaseReviewDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCasesToReviewListForm));
            this.testCasesToReviewGridViewControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.testCaseListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonDetails = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonClose = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.testCasesToReviewGridViewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCaseListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // testCasesToReviewGridViewControl
            // 
            resources.ApplyResources(this.testCasesToReviewGridViewControl, "testCasesToReviewGridViewControl");
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("testCasesToReviewGridViewControl.EmbeddedNavigator.AccessibleDescription");
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.AccessibleName = resources.GetString("testCasesToReviewGridViewControl.EmbeddedNavigator.AccessibleName");
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.Anchor")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.BackgroundImage")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.ImeMode")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.MaximumSize")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.TextLocation")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.ToolTip = resources.GetString("testCasesToReviewGridViewControl.EmbeddedNavigator.ToolTip");
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("testCasesToReviewGridViewControl.EmbeddedNavigator.ToolTipIconType")));
            this.testCasesToReviewGridViewControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("testCasesToReviewGridViewControl.EmbeddedNavigator.ToolTipTitle");
            this.testCasesToReviewGridViewControl.MainView = this.testCaseListView;
            this.testCasesToReviewGridViewControl.Name = "testCasesToReviewGridViewControl";
            this.testCasesToReviewGridViewControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.testCaseListView});
            // 
            // testCaseListView
            // 
            resources.ApplyResources(this.testCaseListView, "testCaseListView");
            this.testCaseListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameColumn,
            this.pathColumn});
            this.testCaseListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.testCaseListView.GridControl = this.testCasesToReviewGridViewControl;
            this.testCaseListView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.testCaseListView.Name = "testCaseListView";
            this.testCaseListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.testCaseListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.testCaseListView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.testCaseListView.OptionsBehavior.Editable = false;
            this.testCaseListView.OptionsCustomization.AllowFilter = false;
            this.testCaseListView.OptionsCustomization.AllowGroup = false;
            this.testCaseListView.OptionsDetail.EnableMasterViewMode = false;
            this.testCaseListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.testCaseListView.OptionsView.EnableAppearanceEvenRow = true;
            this.testCaseListView.OptionsView.ShowGroupPanel = false;
            this.testCaseListView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.testCaseListView.OptionsView.ShowIndicator = false;
            this.testCaseListView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.testCaseListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.testCaseListView_SelectionChanged);
            this.testCaseListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.testCaseListView_FocusedRowChanged);
            this.testCaseListView.DoubleClick += new System.EventHandler(this.testCaseListView_DoubleClick);
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.FieldName = "TitleIntelligent";
            this.nameColumn.Name = "nameColumn";
            // 
            // pathColumn
            // 
            resources.ApplyResources(this.pathColumn, "pathColumn");
            this.pathColumn.FieldName = "VisualParentPath";
            this.pathColumn.Name = "pathColumn";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "SamName";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "NameIntelli";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // buttonDetails
            // 
            resources.ApplyResources(this.buttonDetails, "buttonDetails");
            this.buttonDetails.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDetails.Appearance.Font")));
            this.buttonDetails.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDetails.Appearance.GradientMode")));
            this.buttonDetails.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDetails.Appearance.Image")));
            this.buttonDetails.Appearance.Options.UseFont = true;
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.WantDrawFocusRectangle = true;
            this.buttonDetails.Click += new System.EventHandler(this.buttonDetails_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonClose.Appearance.GradientMode")));
            this.buttonClose.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Appearance.Image")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonClose);
            this.panelControl1.Controls.Add(this.testCasesToReviewGridViewControl);
            this.panelControl1.Controls.Add(this.buttonDetails);
            this.panelControl1.Name = "panelControl1";
            // 
            // TestCasesToReviewListForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TestCasesToReviewListForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("TestCasesToReviewListForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("TestCasesToReviewListForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCasesToReviewListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestCasesToReviewListForm_FormClosing);
            this.Load += new System.EventHandler(this.TestCasesToReviewListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.testCasesToReviewGridViewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testCaseListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
