/*
 * Opens or reuses the wizard window in which a test run's tests are performed. PerformTests
 * rejects a run with no planned test cases by throwing a warning MessageBoxException, then clears
 * the host cache. It then searches the application's open forms for a PerformTestsWizardForm
 * showing a run with the same ID. If one is found, that window is brought forward, restored if
 * minimized, and the caller's non-modal input is registered on it. Otherwise a new form is
 * created, registered, initialized with the run, tree item holder and starting variant, and shown.
 */
namespace SybeNix.Main.UI.TestPlansAndRuns.TestRuns
{
    using System.Linq;
    using System.Windows.Forms;
    using SybeNix.Main.Properties;
    using SybeNix.Main.Code;
    using SybeNix.Main.Code.AppHost;
    using SybeNix.Main.UI.Helper.Base;
    using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

    internal static class TestRunHelper
    {
        #region Methods

        #region PerformTests
        internal static INonModalShowResult PerformTests(
            INonModalShowInput nmsi,
            TestRun testRun,
            TestRunTreeItemHolder treeItemHolder,
            PlannedTestCaseVariant wantStartWithPlannedTestCaseVariant)
        {
            if (testRun.GetAllPlannedTestCases().Count <= 0)
            {
                throw new MessageBoxException(null,
                                             Resources.PerformTestsWizardForm_PerformTests_The_test_run_contains_no_test_cases_,
                                             MessageBoxIcon.Warning);
            }

            INonModalShowResult res = null;
            // The cache is cleared on every call that gets past the empty check, including when an
            // already open wizard is only brought forward.
            Host.Current.CacheManager.InvalidateData();
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is PerformTestsWizardForm)
                {
                    var testRunPerformanceForm = (PerformTestsWizardForm)frm;
                    // Windows are matched by run ID rather than object identity, so a wizard
                    // opened for another TestRun instance of the same run is reused.
                    if (testRunPerformanceForm.TestRun.ID == testRun.ID)
                    {
                        testRunPerformanceForm.BringToFront();
                        testRunPerformanceForm.Select();
                        if (testRunPerformanceForm.WindowState == FormWindowState.Minimized)
                        {
                            testRunPerformanceForm.WindowState = FormWindowState.Normal;
                        }

                        // On this path the starting variant and tree item holder are not passed
                        // on, because Initialize is only called for a newly created form.
                        res = testRunPerformanceForm.RegisterNonModalShowInput(nmsi);
                        break;
                    }
                }
            }

            if (res == null)
            {
                // Form is not open --> Load it
                var di = new PerformTestsWizardForm();
                res = di.RegisterNonModalShowInput(nmsi);
                di.Initialize(testRun, treeItemHolder, wantStartWithPlannedTestCaseVariant);
                di.Show();
            }

            return res;
        }
        #endregion PerformTests
        #endregion Methods
    }
}
