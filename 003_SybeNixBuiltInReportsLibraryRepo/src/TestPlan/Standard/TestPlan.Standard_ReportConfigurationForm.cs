/*
 * Hosts four configuration tabs and drives each child control through the same lifecycle.
 * Initialize must run before the form loads, because it hands the report, project, user and
 * parameter dictionary to every child, and the children's list filling on Load depends on them. On
 * Load the lists are filled, saved settings are restored into them and the UI is refreshed; OK
 * writes each child's settings back. The OK button stays enabled only while every child can store,
 * and three tab titles show a live count of selected entries.
 */
using System;
using System.Collections.Generic;
using ExtendedControlsLibrary;
using ExtendedControlsLibrary.General.Base;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    public partial class TestPlan_Standard_ReportConfigurationForm : DevExpressXtraFormBase
    {
        private ReportBase _report;
        private Project _project;
        private User _user;
        private IDictionary<string, string> _parameters;
        private readonly string _initialTab0Title;
        private readonly string _initialTab1Title;
        private readonly string _initialTab3Title;

        public TestPlan_Standard_ReportConfigurationForm()
        {
            InitializeComponent();
            // In the designer the layout and the tab-title capture are skipped, so the title
            // fields stay null there.
            if (DesignModeHelper.IsDesignMode)
                return;
            ReportConfigurationDialogLayout.Apply(this, formBottomPanel1, panel1, tabControl, buttonOK, buttonCancel, typeof(TestPlan_Standard_ReportConfigurationForm));
            // The titles are captured once, before any count is appended, so DoUpdateUI can
            // rebuild text such as "Title (4)" on every refresh without stacking counts; the
            // sorting tab at index 2 gets no count.
            _initialTab0Title = tabControl.TabPages[0].Text;
            _initialTab1Title = tabControl.TabPages[1].Text;
            _initialTab3Title = tabControl.TabPages[3].Text;
        }

        public void Initialize(ReportBase report, Project project, User user, IDictionary<string, string> parameters)
        {
            _report = report;
            _project = project;
            _user = user;
            _parameters = parameters;

            testResultsControl.Initialize(report, project, user, parameters);
            detailColumnsControl.Initialize(report, project, user, parameters);
            sortingControl.Initialize(report, project, user, parameters);
            filterControl.Initialize(report, project, user, parameters);
        }

        public override void DoUpdateUI(ExtendedControlsLibrary.General.UIUpdating.UpdateUIInformation information)
        {
            base.DoUpdateUI(information);

            // A single child with nothing selected, for example no test result checked, is enough
            // to disable OK.
            buttonOK.Enabled = testResultsControl.CanStore() && detailColumnsControl.CanStore() && sortingControl.CanStore() && filterControl.CanStore();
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

        private void TestPlan_Standard_ReportConfigurationForm_Load(object sender, EventArgs e)
        {
            // The lists must be filled first, because restoring saved settings sets checks on
            // entries that already exist.
            InitiallyFillLists();
            FillItemToControls();

            CenterToParent();

            PerformUpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK carries DialogResult.OK, so the dialog closes with that result after the
            // settings have been written back.
            FillControlsToItem();
        }
    }
}
