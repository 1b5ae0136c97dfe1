using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns
{
    /// <summary>
    /// Asks for the start parameters of a new test run like QueryTestRunStartParametersForm and
    /// then creates the run itself: stores it and fills it from the plan's template, tells
    /// AfterSuccessfulCreationAction about it and reports whether the user wants to start it now.
    /// </summary>
    public partial class QueryTestRunStartParametersWizardForm : QueryTestRunStartParametersForm
    {
        public QueryTestRunStartParametersWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called with the run once it is created; not called when creating is refused.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Action<object> AfterSuccessfulCreationAction { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WantStartTestRun => wantStartTestRunCheckEdit.Checked;

        protected override bool OnAccepting()
        {
            var run = TestRun;
            if (run.Project.Settings.AllowOnlyOneActiveTestRunPerTestEnvironment && run.TestEnvironment.GetActiveTestRunCount() >= 1)
            {
                MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.SR_TestEnvironmentStrip_OnlyOneActiveTestRunAllowed,
                    Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Hand
                });
                return false;
            }

            var variantValues = SelectedVariantValues;
            run.Store();
            using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
            {
                Text = Resources.SR_TestPlanTreeContextMenuStrip_startNewTestRunToolStripMenuItemClick_CreatingTestRun,
                CancellationMode = ProgressCancellationMode.NotCancelable,
                Worker = delegate
                {
                    run.Clear();
                    TestRunController.FillTestRunFromTemplate(run, variantValues);
                }
            }))
            {
            }

            AfterSuccessfulCreationAction?.Invoke(run);
            return true;
        }
    }
}
