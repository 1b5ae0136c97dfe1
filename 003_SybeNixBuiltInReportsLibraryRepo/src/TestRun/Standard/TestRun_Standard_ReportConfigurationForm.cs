/*
 * Shows a fixed dialog whose four tabs each host a child control for one part of a test-run
 * report's settings: test results, detail columns, sorting and filter. The form forwards every
 * lifecycle step to all four children in turn. Initialize hands them the report, project, user and
 * parameter dictionary, and it must come before the form loads, because the children need these
 * values to fill their lists. On Load the lists are built, the stored settings are applied and the
 * UI is refreshed. Clicking OK writes the controls back into settings.
 */
using System;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using System.Collections.Generic;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.General.UIUpdating;

// ReSharper disable LocalizableElement

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
    public partial class TestRun_Standard_ReportConfigurationForm : DevExpressXtraFormBase
    {
        private ReportBase _report;
        private Project _project;
        private User _user;
        private IDictionary<string, string> _parameters;
        /// <summary>
        /// The base tab titles are captured once so that DoUpdateUI can append a count without
        /// stacking "(n)" suffixes on each refresh; index 2, the sorting tab, gets no count, so its
        /// title is not kept.
        /// </summary>
        private readonly string _initialTab0Title;
        private readonly string _initialTab1Title;
        private readonly string _initialTab3Title;

        public TestRun_Standard_ReportConfigurationForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // In design mode this block is skipped and the three title fields stay null.
            if (!ExtendedControlsLibrary.DesignModeHelper.IsDesignMode)
            {
                ReportConfigurationDialogLayout.Apply(
                    this, formBottomPanel1, panel1, tabControl, buttonOK, buttonCancel,
                    typeof(TestRun_Standard_ReportConfigurationForm));
                // These are read after InitializeComponent, so they hold the text taken from the
                // resources.
                _initialTab0Title = tabControl.TabPages[0].Text;
                _initialTab1Title = tabControl.TabPages[1].Text;
                _initialTab3Title = tabControl.TabPages[3].Text;
            }
        }

        public void Initialize(ReportBase report, Project project, User user,
            IDictionary<string, string> parameters)
        {
            _report = report;
            _project = project;
            _user = user;
            _parameters = parameters;

            // Each child keeps these references; the test-results control, for example, reads the
            // project's test results when its list is filled and writes its choice into the shared
            // parameters dictionary.
            testResultsControl.Initialize(report, project, user, parameters);
            detailColumnsControl.Initialize(report, project, user, parameters);
            sortingControl.Initialize(report, project, user, parameters);
            filterControl.Initialize(report, project, user, parameters);
        }
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            base.DoUpdateUI(information);
            
            // OK is enabled only when every tab can store; with no test result checked, the main
            // control's CanStore is false and OK stays disabled.
            buttonOK.Enabled = testResultsControl.CanStore() && 
                               detailColumnsControl.CanStore() &&
                               sortingControl.CanStore() &&
                               filterControl.CanStore();
            // For example, a base title "Test results" with three checked entries becomes "Test
            // results (3)".
            testResultsTabPage.Text = $"{_initialTab0Title} ({testResultsControl.GetSelectedCount()})";
            detailsTabPage.Text = $"{_initialTab1Title} ({detailColumnsControl.GetSelectedCount()})";
            filterTabPage.Text = $"{_initialTab3Title} ({filterControl.GetSelectedCount()})";
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            testResultsControl.InitiallyFillLists();
            detailColumnsControl.InitiallyFillLists();
            sortingControl.InitiallyFillLists();
            filterControl.InitiallyFillLists();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            
            testResultsControl.FillItemToControls();
            detailColumnsControl.FillItemToControls();
            sortingControl.FillItemToControls();
            filterControl.FillItemToControls();
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            testResultsControl.FillControlsToItem();
            detailColumnsControl.FillControlsToItem();
            sortingControl.FillControlsToItem();
            filterControl.FillControlsToItem();
        }

        // ReSharper disable once InconsistentNaming
        private void TestRun_Standard_ReportConfigurationForm_Load(object sender, EventArgs e)
        {
            // The lists must exist before FillItemToControls can check entries in them, and
            // PerformUpdateUI comes last so the OK state and tab counts reflect the restored
            // selection.
            InitiallyFillLists();
            FillItemToControls();
            CenterToParent();

            PerformUpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK carries DialogResult.OK, so the dialog closes after this handler returns,
            // and the settings are already written when the caller sees the result.
            FillControlsToItem();
        }
    }
}
