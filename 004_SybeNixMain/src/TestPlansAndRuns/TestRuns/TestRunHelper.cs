/*
 * Opens the wizard that steps through performing a test run, reusing an already open wizard for
 * the same run rather than opening a second one. Cached data is invalidated first. Open forms are
 * then searched for a wizard whose run ID matches. The first match is brought forward and restored
 * if minimized, and the caller's input is registered with it. Only when no match exists is a new
 * wizard built: input registered, initialized, then shown.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Properties;
using SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns
{
    internal static class TestRunHelper
    {
        internal static INonModalShowResult PerformTests(INonModalShowInput nmsi, TestRun testRun, TestRunTreeItemHolder treeItemHolder, PlannedTestCaseVariant wantStartWithPlannedTestCaseVariant = null)
        {
            // An empty run stops here with an exclamation message box, before any form work.
            if (testRun.GetAllPlannedTestCases().Count <= 0)
                throw new MessageBoxException(null, Resources.PerformTestsWizardForm_PerformTests_The_test_run_contains_no_test_cases_, MessageBoxIcon.Exclamation);

            INonModalShowResult result = null;

            MainHost.Current.CacheManager.InvalidateData();

            foreach (var openForm in Application.OpenForms)
            {
                var ptrwf = openForm as PerformTestsWizardForm;
                if (ptrwf != null &&
                    ptrwf.TestRun.ID == testRun.ID)
                {
                    ptrwf.BringToFront();
                    ptrwf.Select();
                    if (ptrwf.WindowState == FormWindowState.Minimized)
                        ptrwf.WindowState = FormWindowState.Normal;
                    // A reused wizard ignores wantStartWithPlannedTestCaseVariant; only a new one
                    // receives it.
                    result = ptrwf.RegisterNonModalShowInput(nmsi);
                    break;
                }
            }

            if (result == null)
            {
                var rtf = new PerformTestsWizardForm();
                result = rtf.RegisterNonModalShowInput(nmsi);
                rtf.Initialize(testRun, treeItemHolder, wantStartWithPlannedTestCaseVariant);
                rtf.Show();
            }

            return result;
        }
    }
}
