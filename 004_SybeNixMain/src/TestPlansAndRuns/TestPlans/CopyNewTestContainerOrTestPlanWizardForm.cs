/*
 * Copies a test container or test plan into a chosen parent container under a new name, running
 * the copy on a BackgroundWorker while a wizard shows progress. The caller sets ElementToCopy
 * before the form loads; the setter prepares the destination selector and the name page caption.
 * The wizard then goes through name, destination and options pages, and UpdateUI recomputes which
 * buttons and options are enabled after every page change, text edit or checkbox change. Pressing
 * Next on the options page switches to the progress page and calls doExport, which snapshots the
 * control values into a WorkerInformation and starts the worker. DoWork calls the matching clone
 * controller, and RunWorkerCompleted either closes the form with OK, closes it with Cancel after
 * deleting any partial copy, or shows the error page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.TestPlansAndRuns.TestPlans
{
    // ------------------
    public partial class CopyNewTestContainerOrTestPlanWizardForm : ExtendedFormBase
    {
        /// <summary>
        /// Result returned by the clone controller. It is written in DoWork and read in
        /// RunWorkerCompleted, which deletes it when the run was cancelled.
        /// </summary>
        DBObjectBase _copiedItem;
        /// <summary>
        /// Backing field for ElementToCopy. The setter only accepts a TestContainer or a TestPlan.
        /// </summary>
        DBObjectBase _elementToCopy;
        /// <summary>
        /// Error from the last failed run, kept so the detailed-errors and underlying-exception
        /// buttons can show it after the message is on the error page.
        /// </summary>
        private Exception _exception;

        // ------------------
        public CopyNewTestContainerOrTestPlanWizardForm()
        {
            this.InitializeComponent();
        } // CopyNewTestContainerOrTestPlanWizardForm

        /// <summary>
        /// Reads the selector's current selection each time it is called rather than caching it, so
        /// it reflects whatever destination is selected at that moment.
        /// </summary>
        public DBObjectBase ParentItem
        {
            get
            {
                return this.testContainerSelectControl.SelectedItem;
            }
        } // ParentItem


        /// <summary>
        /// Write-only from outside. It must be set before the form loads, because Load calls
        /// FillItemToControls, which casts this value to ITitle and reads its title.
        /// </summary>
        public DBObjectBase ElementToCopy
        {
            private get
            {
                return this._elementToCopy;
            }
            set
            {
                // A null value fails both casts, so null is rejected here as well as any other
                // object type.
                if (value as TestContainer == null && value as TestPlan == null)
                {
                    throw new ArgumentException(
                        Resources.NeitherContainerNorPlan,
                        "value"
                    );
                }
                this._elementToCopy = value;

                // For a test plan, value as TestContainer is null, so the selector receives null
                // in that case. Test plans are hidden and only one item can be selected.
                this.testContainerSelectControl.ShowProjectRootNode = true;
                this.testContainerSelectControl.Initialize(
                    value as TestContainer,
                    TestContainerTypes.IncludeAnySubType,
                    SybeNix.Main.TestPlansAndRuns.TestContainers.TestContainerSelectControl.TestPlanHandling.HideTestPlans,
                    SybeNix.Main.TestPlansAndRuns.TestContainers.TestContainerSelectControl.SelectionHandling.SingleSelect
                );

                // Fills the "{0}" placeholder in the page caption with the object type. After the
                // first set no placeholder remains, so setting the property again leaves the
                // caption unchanged.
                this.destinationNameWizardPage.Text = this.destinationNameWizardPage.Text.Replace(
                    "{0}",
                    value.UserReadableObjectType
                );
            }
        } // ElementToCopy


        // ------------------
        public override void UpdateUI()
        {
            base.UpdateUI();

            if (this.wizardControl.SelectedPage == this.destinationNameWizardPage)
            {
                // Whitespace-only names count as empty, because the text is trimmed first. For
                // example, "   " gives length 0, so Next stays disabled.
                this.wizardControl.SelectedPage.AllowNext =
                    this.newElementNameTextBox.Text.Trim().Length > 0;
            }
            else if (this.wizardControl.SelectedPage == this.destinationWizardPage)
            {
                // Exactly one checked destination is required. A CheckCount of 0 or 2 both disable
                // Next.
                this.wizardControl.SelectedPage.AllowNext =
                    this.testContainerSelectControl.CheckCount == 1;
            }
            else if (this.wizardControl.SelectedPage == this.optionsWizardPage)
            {
                SybeNix.Runtime.Code.BusinessLogic.BugTracker.BugTrackerModuleBase bugTrackerModule = 
                    SybeNix.Main.AppHost.MainHost.Current.BugTrackerModule;

                // Hides the bug-tracker feedback option unless the module is enabled and importing
                // comments is allowed. Nothing here makes it visible again.
                if (!bugTrackerModule.IsEnabled || !bugTrackerModule.EnableImportTestRunCommentsFromBugTracker)
                {
                    this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Visible = false;
                }

                // Chained assignment: copyTestRunsCheckEdit.Checked flows into the feedback
                // option's Enabled, then into the failed-only option's Enabled, then into ok. As a
                // result, all four test-case modes are enabled only while copying test runs is
                // checked.
                var ok =  (this.copyOnlyFailedTestCasesCheckEdit.Enabled =  (this.copyOnlyTestCasesWithBugTrackerFeedbackCheckEdit.Enabled =  this.copyTestRunsCheckEdit.Checked));
                this.copyAllTestCasesCheckEdit.Enabled = ok;
                this.copyNoTestCasesCheckEdit.Enabled = ok;
            }
            else if (this.wizardControl.SelectedPage == this.successWizardPage)
            {
                // nothing to do
            }
            else if (this.wizardControl.SelectedPage == this.progressWizardPage)
            {
                // While the worker runs, neither Back nor Next is allowed, so Cancel is the only
                // way off the progress page.
                this.wizardControl.SelectedPage.AllowBack = false;
                this.wizardControl.SelectedPage.AllowNext = false;
            }
            else if (this.wizardControl.SelectedPage == this.errorOccurredWizardPage)
            {
                // The error page has no Next. Prev is redirected to the options page in
                // wizardControl_PrevClick.
                this.wizardControl.SelectedPage.AllowNext = false;
            }
            else if (this.wizardControl.SelectedPage == this.successWizardPage)
            {
                this.wizardControl.SelectedPage.AllowBack = false;
            }
            else
            {
                // Any page without a branch above throws, so every new wizard page needs a case
                // here.
                throw new Exception();
            }
        } // UpdateUI

        // ------------------
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // The default name is built from a format resource applied to the element's
            // TitleIntelligent. The user can still edit it on the first page.
            this.newElementNameTextBox.Text = string.Format(
                Resources.CopyNewTestContainerOrTestPlanWizardForm_FillItemToControls__0___Copy_,
                ((SybeNix.Runtime.Code.BusinessLogic.ITitle)this.ElementToCopy).TitleIntelligent
            );
        } // FillItemToControls

        // ------------------
        private void archiveTestContainerOrTestPlanWizardForm_Load(
            object sender,
            EventArgs e
        )
        {
            // Skipped in the designer, where no element is set and the cast in FillItemToControls
            // would fail.
            if (!this.DesignMode)
            {
                this.RestoreState();

                this.CenterToParent();

                // Controls are filled before UpdateUI so that the first page's Next state already
                // reflects the default name.
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.UpdateUI();
            } // if (!this.DesignMode)
        } // archiveTestContainerOrTestPlanWizardForm_Load

        // ------------------
        private void archiveTestContainerOrTestPlanWizardForm_FormClosing(
            object sender,
            FormClosingEventArgs e
        )
        {
            if (!this.DesignMode)
            {
                // A user-initiated close while copying is refused, so the copy can only be stopped
                // through the confirmed Cancel button. Closes for other reasons continue below.
                if (
                    (e.CloseReason == CloseReason.UserClosing)
                    && (this.progressBackgroundWorker.IsBusy)
                )
                {
                    e.Cancel = true;
                    return;
                }
                // Blocks until any running worker has stopped before the form state is persisted.
                this.checkStopBackgroundWorker();

                this.PersistState();
            } // if (!this.DesignMode)
        } // archiveTestContainerOrTestPlanWizardForm_FormClosing

        // ------------------
        private void progressBackgroundWorker_DoWork(
            object sender,
            System.ComponentModel.DoWorkEventArgs e
        )
        {
            // Captured so the cancel lambdas below can poll this worker's CancellationPending
            // flag.
            var bw = (System.ComponentModel.BackgroundWorker) sender;

            // Snapshot built by doExport, so the copy uses the values that were chosen when Start
            // was pressed.
            var workerInformation = (WorkerInformation)e.Argument;
            this.FillControlsToItem();

            // Cleared first so that, if CopyNew throws, no copy from an earlier run is deleted or
            // returned by mistake.
            this._copiedItem = null;

            // The ElementToCopy setter only admits containers and plans, so the else branch can
            // cast to TestPlan directly.
            if (workerInformation.ElementToCopy as TestContainer != null)
            {
                TestContainer originalTestContainer =
                    (TestContainer)workerInformation.ElementToCopy;

                // KeepModifiedDates is always true. AsynchronousCancel lets the controller poll
                // CancellationPending, which becomes true after CancelAsync in
                // checkStopBackgroundWorker.
                this._copiedItem = SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers.TestContainerCloneController.CopyNew(
                    originalTestContainer.Project,
                    originalTestContainer,
                    workerInformation.NewParent as TestContainer,
                    new SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers.TestContainerCopyOptions()
                    {
                        CopyPermissions = workerInformation.CopyPermissions,
                        CopyPlannedTestUnitsAndTestCases = workerInformation.CopyTemplatePlannedTestUnitsAndTestCases,
                        NewElementName = workerInformation.NewElementName,
                        CloneMode = workerInformation.CloneMode,
                        KeepModifiedDates = true,
                        RefreshTestCasesFromLibrary = workerInformation.RefreshTestCasesFromLibrary,
                        CopyTestRuns = workerInformation.CopyTestRuns,
                        AsynchronousCancel = new SybeNix.Runtime.Code.ThreadPooling.AsynchronousCancelWrapper(() => { return bw.CancellationPending; })
                    }
                );
            } // if
            else
            {
                // Same options as the container branch, except the planned-units flag goes into
                // CopyTemplatePlannedTestUnitsAndTestCases.
                this._copiedItem = SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans.TestPlanCloneController.CopyNew(
                    workerInformation.ElementToCopy.Project,
                    (TestPlan) workerInformation.ElementToCopy,
                    workerInformation.NewParent as TestContainer,
                    new SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans.TestPlanCopyOptions()
                    {
                        CopyPermissions = workerInformation.CopyPermissions,
                        CopyTemplatePlannedTestUnitsAndTestCases = workerInformation.CopyTemplatePlannedTestUnitsAndTestCases,
                        NewElementName = workerInformation.NewElementName,
                        CloneMode = workerInformation.CloneMode,
                        KeepModifiedDates = true,
                        RefreshTestCasesFromLibrary = workerInformation.RefreshTestCasesFromLibrary,
                        CopyTestRuns = workerInformation.CopyTestRuns,
                        AsynchronousCancel = new SybeNix.Runtime.Code.ThreadPooling.AsynchronousCancelWrapper(() => { return bw.CancellationPending; })
                    }
                );
            } // else
        } // progressBackgroundWorker_DoWork

        // ------------------
        private void progressBackgroundWorker_ProgressChanged(
            object sender,
            System.ComponentModel.ProgressChangedEventArgs e
        )
        {
            // A missing, non-string or empty UserState hides the label rather than leaving old
            // text visible.
            string progressMessage = e.UserState as string;
            if (string.IsNullOrEmpty(progressMessage))
            {
                this.progressLabel.Visible = false;
                this.progressLabel.Text = string.Empty;
            } // if
            else
            {
                this.progressLabel.Visible = true;
                this.progressLabel.Text = progressMessage;
            } // else
        } // progressBackgroundWorker_ProgressChanged

        // ------------------
        private void progressBackgroundWorker_RunWorkerCompleted(
            object sender,
            System.ComponentModel.RunWorkerCompletedEventArgs e
        )
        {
            // An explicit cancellation and an OperationCanceledException thrown by the controller
            // are handled the same way: any partial copy is deleted and the form closes with
            // Cancel.
            if (e.Cancelled || (e.Error as System.OperationCanceledException) != null)
            {
                if (this._copiedItem != null)
                {
                    this._copiedItem.Delete();
                    this._copiedItem = null;
                }

                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else if (e.Error != null)
            {
                // Stored for the detail buttons. Only the message goes to the memo, and UpdateUI
                // then disables Next on the error page.
                this._exception = e.Error;
                this.errorTextMemoEdit.Text = e.Error.Message;

                this.wizardControl.SelectedPage = this.errorOccurredWizardPage;
                this.UpdateUI();
            } // else if
            else
            {
                // On success the form closes with OK directly from here.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            } // else
        } // progressBackgroundWorker_RunWorkerCompleted


        // ------------------
        private sealed class WorkerInformation
        {
            /// <summary>
            /// Plain data passed to DoWork as the worker argument, filled from the controls on the
            /// UI thread by doExport.
            /// </summary>
            public DBObjectBase ElementToCopy { get; set; }
            public DBObjectBase NewParent { get; set; }
            public bool CopyPermissions { get; set; }
            public bool CopyTemplatePlannedTestUnitsAndTestCases { get; set; }
            public bool RefreshTestCasesFromLibrary { get; set; }
            public bool CopyTestRuns { get; set; }
            public string NewElementName { get; set; }
            public TestRunCloneMode CloneMode { get; set; }
        } // WorkerInformation

        /// <summary>
        /// Called only from wizardControl_NextClick after the progress page is selected.
        /// RunWorkerAsync throws InvalidOperationException if the worker is already busy.
        /// </summary>
        private void doExport()
        {
            // CloneMode is taken from the first checked option in the order all, failed-only,
            // none. If none of these three is checked, it falls through to
            // CopyOnlyTestCasesWithBugTrackerFeedback, for example when only the feedback option
            // is checked.
            var workerInformation = new WorkerInformation()
            {
                ElementToCopy = this.ElementToCopy,
                NewParent = this.testContainerSelectControl.SelectedItem,
                CopyPermissions = this.copyPermissionsCheckBox.Checked,
                CopyTemplatePlannedTestUnitsAndTestCases = this.copyPlannedTestUnitsAndCasesCheckBox.Checked,
                NewElementName = this.newElementNameTextBox.Text.Trim(),
                RefreshTestCasesFromLibrary = this.refreshTestCasesFromLibraryCheckEdit.Checked,
                CopyTestRuns = this.copyTestRunsCheckEdit.Checked,
                CloneMode = (this.copyAllTestCasesCheckEdit.Checked) ? TestRunCloneMode.CopyAllTestCases : (
                    this.copyOnlyFailedTestCasesCheckEdit.Checked ? TestRunCloneMode.CopyOnlyFailedTestCases : (
                        this.copyNoTestCasesCheckEdit.Checked ? TestRunCloneMode.CopyNoTestCase : TestRunCloneMode.CopyOnlyTestCasesWithBugTrackerFeedback
                    )
                )
            };

            this.UpdateUI();
            this.progressBackgroundWorker.RunWorkerAsync(workerInformation);
            // Refreshes the buttons again once the worker is running, keeping Back and Next
            // disabled on the progress page.
            this.UpdateUI();
        }

        private void testContainerSelectControl1_CheckChanged(
            object sender, 
            EventArgs e
        )
        {
            // Recomputes Next on the destination page whenever a check changes.
            this.UpdateUI();
        } // testContainerSelectControl1_CheckChanged

        private void wizardControl_NextClick(
            object sender,
            DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e
        )
        {
            // Setting Handled stops the wizard's own navigation. The page is then switched
            // manually and the copy started, so Next on the options page acts as Start.
            if (e.Page == this.optionsWizardPage)
            {
                e.Handled = true;
                this.wizardControl.SelectedPage = this.progressWizardPage;
                this.doExport();
            } // if 
            this.UpdateUI();
        } // wizardControl_NextClick

        private void wizardControl_PrevClick(
            object sender,
            DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e
        )
        {
            // Going back from the error page returns to the options page, skipping the progress
            // page, so the user can adjust options and start again.
            if (e.Page == this.errorOccurredWizardPage)
            {
                this.wizardControl.SelectedPage = this.optionsWizardPage;
                e.Handled = true;
            } // if
            this.UpdateUI();
        } // wizardControl_PrevClick

        private void checkStopBackgroundWorker()
        {
            // CancelAsync only sets CancellationPending, so the copy stops only when the
            // controller polls that flag.
            if (this.progressBackgroundWorker.IsBusy)
            {
                this.progressBackgroundWorker.CancelAsync();

                // Wait for the background worker to finish before closing the form
                while (this.progressBackgroundWorker.IsBusy)
                {
                    // Sleeps and pumps messages so that RunWorkerCompleted, which is raised on the
                    // UI thread, can run and IsBusy can turn false. Without DoEvents, this loop
                    // could wait forever.
                    System.Threading.Thread.Sleep(200);
                    System.Windows.Forms.Application.DoEvents();
                } // while
            } // if
        } // checkStopBackgroundWorker

        private void wizardControl_CancelClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.wizardControl.SelectedPage == this.progressWizardPage)
            {
                // Asks for confirmation, with No as the default button. On Yes it waits for the
                // worker, and RunWorkerCompleted then sets the dialog result and closes the form.
                if (ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
                    new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation()
                    {
                        Owner = this,
                        Text = Resources.SR_ConfirmCancelCopying,
                        Caption = string.Format(
                            "SybeNix Management {0}",
                            SybeNix.AppVersion.AppVersionInfo.Version.Major
                        ),
                        Buttons = System.Windows.Forms.MessageBoxButtons.YesNo,
                        Icon = System.Windows.Forms.MessageBoxIcon.Question,
                        DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button2
                    }
                ) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.checkStopBackgroundWorker();
                }
                else
                {
                    // Cancels the wizard's cancel event and resets DialogResult to None so the
                    // form stays open and the copy continues.
                    e.Cancel = true;
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                }
            } // if
            else if (this.wizardControl.SelectedPage == this.successWizardPage)
            {
                // On the success page the Cancel button is labelled Close, so it returns OK
                // instead of Cancel.
                e.Cancel = true;

                // close form, take over changes
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            } // else if
            else
            {
                // close form, discard changes
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            } // else

            this.UpdateUI();
        } // wizardControl_CancelClick

        private void wizardControl_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // close form, take over changes
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // The Finish button is always hidden in wizardControl_CustomizeCommandButtons, so this
            // handler is reached only if the wizard raises FinishClick some other way.
            this.Close();
            this.UpdateUI();
        } // wizardControl_FinishClick

        private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows a trace of the stored exception in a text dialog titled with the button's
            // caption.
            string traceText =
                    Ralvenor.VoyagerLibrary.Logging.Logger.MakeTraceMessage(this._exception);
            using (var form = new TextBoxForm())
            {
                form.Initialize(traceText, this.detailedErrorsButton.Caption);
                form.ShowDialog(this);
            }
        } // detailedErrorsButton_ItemClick

        private void underylingExceptionButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the stored exception in an object inspector so its properties can be browsed.
            using (
                var objectInspectorForm =
                    new ObjectInspectorForm(
                        SybeNix.Main.Properties.Resources.SR_ErrorForm_inspectTheUnderlyingExceptionToolStripMenuItemClick_ExceptionDetails,
                        this._exception
                    )
            )
            {
                objectInspectorForm.ShowDialog(this);
            } // using
        } // underylingExceptionButton_ItemClick

        private void wizardControl_SelectedPageChanged(
            object sender,
            DevExpress.XtraWizard.WizardPageChangedEventArgs e
        )
        {
            // Every page change re-applies the page's AllowNext and AllowBack rules.
            this.UpdateUI();
        } 

        private void newElementNameTextBox_EditValueChanged(
            object sender, 
            EventArgs e
        )
        {
            // Keeps Next on the name page in step with whether the trimmed name is empty.
            this.UpdateUI();
        } // newElementNameTextBox_EditValueChanged

        private void copyPlannedTestUnitsAndCasesCheckBox_CheckedChanged(
            object sender, 
            EventArgs e
        )
        {
            // Shared by the planned-units, refresh-from-library and copy-test-runs checkboxes. The
            // test-runs box decides whether the test-case mode options are enabled.
            this.UpdateUI();
        } // copyPlannedTestUnitsAndCasesCheckBox_CheckedChanged



        private void wizardControl_CustomizeCommandButtons(
            object sender,
            DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e
        )
        {
            // Finish is never shown. The wizard ends either through Close on the success page or
            // through the worker closing the form.
            e.FinishButton.Visible = false;

            if (
                (e.Page == this.destinationNameWizardPage)
                || (e.Page == this.destinationWizardPage)
            )
            {
            } // if
            else if (e.Page == this.optionsWizardPage)
            {
                // Next on the options page starts the copy, so it is relabelled as Start.
                e.NextButton.Text = Resources.SR_Start;
            } // else if
            else if (e.Page == this.progressWizardPage)
            {
                // Navigation is hidden on the progress page, leaving only Cancel.
                e.NextButton.Visible = false;
                e.PrevButton.Visible = false;
            } // else if

            else if (
                (this.wizardControl.SelectedPage == this.errorOccurredWizardPage)
            )
            {
            } // else if
            else if (this.wizardControl.SelectedPage == this.successWizardPage)
            {
                // Cancel becomes a Close button, and the handler treats it as OK on this page.
                e.CancelButton.Visible = true;
                e.CancelButton.Text = Resources.SR_Close;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            } // else if
            else
            {
                // Any page without a branch here throws, so a new page needs a case in both this
                // method and UpdateUI.
                throw new Exception();
            }
        } // wizardControl_CustomizeCommandButtons
    } // CopyNewTestContainerOrTestPlanWizardForm
} // SybeNix.Main.TestPlansAndRuns.TestPlans
