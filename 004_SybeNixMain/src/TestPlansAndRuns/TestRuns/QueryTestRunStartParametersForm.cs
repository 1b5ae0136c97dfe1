using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns
{
    /// <summary>
    /// Asks for what a new test run of a plan starts with: its title, its environment (one of the
    /// plan's, a predefined one or a new name) and the variant value combinations it takes over.
    /// OK writes title and environment into the run; the caller stores and fills it.
    /// </summary>
    public partial class QueryTestRunStartParametersForm : ExtendedFormBase
    {
        private TestRun _testRun;

        public QueryTestRunStartParametersForm()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestRun TestRun
        {
            get { return _testRun; }
            set
            {
                // The variants control fills itself from the plan when it loads, before the form does.
                _testRun = value;
                variantsSequenceControl.TestPlan = value?.TestPlan;
            }
        }

        /// <summary>
        /// The checked combinations; null before the form has loaded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PlannedTestCaseVariantValueCollectionCollection SelectedVariantValues => variantsSequenceControl.SelectedVariantValues;

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            var project = TestRun.Project;
            environmentComboBox.Properties.Items.AddRange(TestRun.TestPlan.TestEnvironments.Select(e => e.Name)
                .Concat(project.TestEnvironmentManager.GetAllPredefinedEnvironments().Select(e => e.Name))
                .Where(name => !string.IsNullOrEmpty(name)).Distinct(StringComparer.OrdinalIgnoreCase).ToArray());
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            titleTextBox.Text = TestRun.Name;
            environmentComboBox.Text = TestRun.TestEnvironment?.Name ??
                                       (environmentComboBox.Properties.Items.Count > 0 ? environmentComboBox.Properties.Items[0] as string : string.Empty);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            TestRun.Name = titleTextBox.Text.Trim();
            TestRun.CheckSetEnvironment(environmentComboBox.Text.Trim());
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            buttonOK.Enabled = titleTextBox.Text.Trim().Length > 0 && environmentComboBox.Text.Trim().Length > 0 &&
                               variantsSequenceControl.CheckCount > 0;
        }

        private void queryTestRunStartParametersForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            RestoreState();
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            UpdateUI();
        }

        private void queryTestRunStartParametersForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DesignMode) PersistState();
        }

        private void control_Changed(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
            if (!OnAccepting())
            {
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Called on OK once the values are in the run; false keeps the form open.
        /// </summary>
        protected virtual bool OnAccepting()
        {
            return true;
        }
    }
}
