using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Main.TestPlansAndRuns.TestPlans
{
    /// <summary>
    /// Lists the planned test cases of a plan's template whose texts no longer match their library
    /// test cases and, on Synchronize, takes the library texts over into them.
    /// </summary>
    public partial class SynchronizeTestCasesWizardForm : ExtendedFormBase
    {
        private List<PlannedTestCase> _outOfSync;

        public SynchronizeTestCasesWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form where the plan has planned test cases to synchronize, else says that all
        /// match the library.
        /// </summary>
        public static void CheckShow(TestPlan testPlan, IWin32Window owner)
        {
            var outOfSync = testPlan.TemplateAllPlannedTestCases.Where(testCase => !testCase.IsInSyncWithLibrary).ToList();
            if (outOfSync.Count == 0)
            {
                MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = owner,
                    Text = Resources.SynchronizeTestCasesWizardForm_CheckShow_All_planned_test_cases_match_the_library_,
                    Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Information
                });
                return;
            }

            using (var form = new SynchronizeTestCasesWizardForm { _outOfSync = outOfSync })
            {
                form.ShowDialog(owner);
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            testCasesListBox.Items.AddRange(_outOfSync.Select(testCase => (object)testCase.FullVisualPath).ToArray());
        }

        private void synchronizeTestCasesWizardForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            RestoreState();
            CenterToParent();
            FillItemToControls();
        }

        private void synchronizeTestCasesWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DesignMode) PersistState();
        }

        private void buttonSynchronize_Click(object sender, EventArgs e)
        {
            using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
            {
                Text = Text,
                CancellationMode = ProgressCancellationMode.NotCancelable,
                Worker = delegate
                {
                    foreach (var testCase in _outOfSync)
                    {
                        testCase.RefreshFromLibrary();
                    }
                }
            }))
            {
            }

            DialogResult = DialogResult.OK;
        }
    }
}
