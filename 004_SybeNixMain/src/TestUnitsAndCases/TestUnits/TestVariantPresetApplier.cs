/*
 * Applies a test variant preset to the test cases of a test unit, and optionally to all units
 * below it, after the user confirms. Apply shows the confirmation, runs coreApply on a background
 * worker behind a cancelable progress window, and then reports how many test cases were processed.
 * coreApply walks the unit tree recursively and hands each test case to coreApplySingleTestCase.
 * That method adds a new case variant, with its values, for every preset value group that none of
 * the case's existing variants already matches. Cancellation is polled once per unit and once per
 * test case.
 */
using DevExpress.XtraEditors;
using ExtendedControlsLibrary.Specialized.MessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.TestUnitsAndCases.TestUnits
{
    internal static class TestVariantPresetApplier
    {
        public static void Apply(IWin32Window owner, TestUnit testUnit,
            TestVariantPreset presetToApply, bool deep)
        {
            // The default button is Button2, the No button relabelled as cancel, so pressing Enter
            // straight away does not start the apply.
            MyMessageBoxInformation mymessageboxinformationconfirm =
                new MyMessageBoxInformation
                {
                    Owner = owner,

                    Text = Resources.ConfirmApplyPreset,
                    Caption = string.Format("SybeNix Management {0}",
                        AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                    .SetButtonText(DialogResult.Yes,
                        Resources.ApplyPreset)
                    .SetButtonText(DialogResult.No,
                        Resources.SR_Cancel);

            if (MyMessageBox.Show(mymessageboxinformationconfirm) ==
                DialogResult.Yes)
            {
                // The worker lambda captures and assigns this variable. It stays null unless the
                // worker finishes the coreApply call, and in that case no summary is shown.
                ApplyResult applyResult = null;
                BackgroundWorkerLongProgressGuiParameters parameters =
                    new BackgroundWorkerLongProgressGuiParameters
                    {
                        OwnerForm = owner,
                        Text = Resources.ApplyingPreset,
                        CallAsynchronWithGui = true,
                        Worker = (sender, e) =>
                        {
                            // The sender is cast to BackgroundWorker so that the cancel callback
                            // can read CancellationPending each time it is queried.
                            var bw = (BackgroundWorker) sender;
                            applyResult = coreApply(
                                new Cancelable(
                                    (a) =>
                                    {
                                        // A pending cancel on the worker becomes RequestCancel,
                                        // which coreApply checks through
                                        // CancelHelper.CheckThrowCancel.
                                        return bw.CancellationPending
                                            ? CancelMode.RequestCancel
                                            : CancelMode.None;
                                    }
                                ),
                                testUnit, presetToApply, deep);
                        },
                        CancellationMode = ProgressCancellationMode.Cancelable
                    };

                // Nothing runs inside the block. applyResult is read only after the progress
                // object has been disposed.
                using (new BackgroundWorkerLongProgressGui(parameters))
                {
                }

                if (applyResult != null)
                {
                    // A count of exactly 1 uses the singular resource text. Any other count, such
                    // as 0 or 5, is formatted into AppliedNPresets.
                    MyMessageBoxInformation mymessageboxinformatinfo =
                        new MyMessageBoxInformation
                        {
                            Owner = owner,

                            Text =
                                applyResult.ModifiedTestCaseCount == 1
                                    ? Resources.Applied1Preset
                                    : string.Format(
                                        Resources.AppliedNPresets,
                                        applyResult.ModifiedTestCaseCount),
                            Caption = string.Format("SybeNix Management {0}",
                                AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Information
                        };


                    MyMessageBox.Show(mymessageboxinformatinfo);
                }
            }
        }

        /// <summary>
        /// Carries the running count of processed test cases up through the recursive coreApply
        /// calls.
        /// </summary>
        private sealed class ApplyResult
        {
            public int ModifiedTestCaseCount { get; set; }
        }

        /// <summary>
        /// Returns the number of test cases visited. For example, a unit with 2 cases and one child
        /// unit with 3 cases gives 5 when deep is true and 2 when it is false. With a null unit and
        /// deep false, the result is 0.
        /// </summary>
        private static ApplyResult coreApply(Cancelable cancelable,
            TestUnit testUnit,
            TestVariantPreset presetToApply, bool deep)
        {
            // Checked on entry to every unit, including each recursive call, before any of its
            // cases are touched.
            CancelHelper.CheckThrowCancel(cancelable);
            
            ApplyResult applyResult = new ApplyResult();

            if (testUnit != null)
            {
                foreach (
                    TestCase testCase in
                        testUnit.ChildTestCases)
                {
                    // Cancellation can only take effect between test cases, so a case that has
                    // started is finished before the next check.
                    CancelHelper.CheckThrowCancel(cancelable);

                    coreApplySingleTestCase(testCase, presetToApply);

                    // The count goes up for every case, whether or not coreApplySingleTestCase
                    // created any variant.
                    applyResult.ModifiedTestCaseCount++;
                }
            }

            if (deep)
            {
                // A null unit stands for the whole project, so the walk starts from the root units
                // of the preset's project.
                foreach (
                    TestUnit childUnit in
                        testUnit == null
                            ? presetToApply.Project.TestUnitManager
                                .GetRootTestUnits()
                            : testUnit.ChildTestUnits)
                {
                    // Each child's count is added to this unit's count, so the top-level result
                    // covers the whole subtree.
                    ApplyResult childApplyResult = coreApply(cancelable, childUnit, presetToApply, true);

                    applyResult.ModifiedTestCaseCount +=
                        childApplyResult.ModifiedTestCaseCount;
                }
            }

            return applyResult;
        }

        private static void coreApplySingleTestCase(TestCase testCase,
            TestVariantPreset presetToApply)
        {
            TestVariantPresetValueGroupCollection testVariantPresetValueGroupCollection =
                presetToApply.PresetValueGroups;

            // Missing groups are collected first and created in a separate loop afterwards.
            List<TestVariantPresetValueGroup>
                neededVariantPresetValueGroups =
                    new List<TestVariantPresetValueGroup>();
            TestCaseVariantCollection testCaseVariantCollection =
                testCase.Variants;

            // Frage alle VariantPresetValueGroups aus dem Preset ab:
            foreach (
                TestVariantPresetValueGroup testVariantPresetValueGroup in
                    testVariantPresetValueGroupCollection)
            {
                bool ok = false;

                // Prüfe, ob diese Gruppe bereits in den CaseVariants enthalten ist.
                foreach (
                    TestCaseVariant testCaseVariant in
                        testCaseVariantCollection)
                {
                    // A group counts as present as soon as any one existing variant has the same
                    // content. Only existing variants are compared, so two identical missing
                    // groups in the preset both get created.
                    if (testVariantPresetValueGroup.PresetValues
                        .HasSameContent(testCaseVariant.TestVariantValues))
                    {
                        ok = true;
                        break;
                    }
                }

                if (!ok)
                {
                    // Es fehlt, also anlegen:
                    neededVariantPresetValueGroups.Add(
                        testVariantPresetValueGroup);
                }
            }

            // Erzeuge nun alle fehlenden VariantPresetValueGroups:

            foreach (
                TestVariantPresetValueGroup neededTestVariantPresetValueGroup
                in neededVariantPresetValueGroups)
            {
                // The variant is created through the TestCaseManager of
                // MainHost.Current.CurrentProject, not through presetToApply.Project.
                TestCaseVariant newTestCaseVariant =
                    MainHost.Current.CurrentProject.TestCaseManager
                        .CreateNewTestCaseVariant();

                // The new variant is linked to the test case before it is stored.
                newTestCaseVariant.TestCase = testCase;
                
                // Store muss vor der geschachtelten Persistierung gemacht werden

                newTestCaseVariant.Store();

                foreach (
                    TestVariantPresetValue testVariantPresetValue in
                        neededTestVariantPresetValueGroup.PresetValues)
                {
                    TestCaseVariantValue newTestCaseVariantValue =
                        MainHost.Current.CurrentProject.TestCaseManager
                            .CreateNewTestCaseVariantValue();

                    // Each value points at the freshly stored variant and reuses the preset
                    // value's TestVariantValue. It is then stored individually.
                    newTestCaseVariantValue.TestCaseVariant = newTestCaseVariant;
                    newTestCaseVariantValue.TestVariantValue =
                        testVariantPresetValue.TestVariantValue;
                    newTestCaseVariantValue.Store();
                }
            }
        }
    }
}
