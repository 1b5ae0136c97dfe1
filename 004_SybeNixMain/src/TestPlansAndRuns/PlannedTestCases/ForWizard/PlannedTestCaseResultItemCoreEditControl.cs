/*
 * Edits one planned test case result item in a test run wizard: its test result, timed duration,
 * rich-text description and promoted attributes, plus, when enabled, a single-bug tracker panel, a
 * TFS plug-in panel and an external tool script button. An owning
 * PlannedTestCaseResultItemEditControl drives it through the IPlannedTestCaseResultItemEditControl
 * notifications. NotifyCreated must come first, since it stores the owner that every later call
 * reads. NotifyInitiallyFillLists sets up the lists and panel layout, NotifyFillItemToControls and
 * NotifyFillControlsToItem copy data in each direction, and NotifyStore passes a save on to the
 * bug tracker and TFS controls. A WinForms timer grows the duration while running, and its on/off
 * state is persisted under a key prefixed with the form name.
 */
namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard {
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SybeNix.Main.AppHost;
    using SybeNix.Main.Helper;
    using SybeNix.Main.Helper.Base;
    using SybeNix.Main.Helper.MultiLineEditors;
    using SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard;
    using SybeNix.Main.BugTracker;
    using SybeNix.PlugInConnector.Specific.Tfs;
    using SybeNix.Runtime.Code.Helper;
    using SybeNix.LegacyUi;
    using SybeNix.Main.Properties;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.ExternalTools.Execution;
    using SybeNix.Runtime.Code.BusinessLogic.ExternalTools;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
    using SybeNix.Main.Attributes;
    using SybeNix.Main.ExternalTools;
    using SybeNix.Main.Helper.Progress;
    using System.Threading;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using ExtendedControlsLibrary;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// Full (non-quick) variant of the result item editor; IsQuick returns false to tell the owner
    /// so.
    /// </summary>
    public class PlannedTestCaseResultItemCoreEditControl : ExtendedUserControlBase, IPlannedTestCaseResultItemEditControl {
        /// <summary>
        /// Set in NotifyCreated; every other notification and handler dereferences it, so none may
        /// run before NotifyCreated.
        /// </summary>
        private PlannedTestCaseResultItemEditControl _owner;

        /// <summary>
        /// Form name plus a dot, used to scope the persisted timer state per form; if no form is
        /// found it stays null, and C# concatenation then yields the bare key.
        /// </summary>
        private string _storagePrefix;

        /// <summary>
        /// Makes the panel-collapsing layout in NotifyInitiallyFillLists run only once, so repeated
        /// list fills don't grow or shift the panels again.
        /// </summary>
        private bool _everAdjustedAnything = false;

        /// <summary>
        /// Makes the TFS panel visibility decision happen only on the first
        /// NotifyInitiallyFillLists call.
        /// </summary>
        private bool _everSetTfsVisibility = false;

        /// <summary>
        /// Vertical gap between the external tool button's bottom and the description editor's
        /// bottom, measured from the initial layout; it stays 0 in design mode.
        /// </summary>
        private readonly int _edelta;

        public PlannedTestCaseResultItemCoreEditControl() {
            this.InitializeComponent();
            if(!DesignModeHelper.IsDesignMode) {
                // Example: button bottom 300 and description bottom 270 give 30;
                // NotifyInitiallyFillLists later grows the editor by 30 over the button area when
                // the button is hidden, and shrinks it by 30 when the button is shown.
                _edelta = this.buttonExternalTool.Bottom - this.descriptionControl.Bottom;
                this.descriptionControl.Tag = this.descriptionControl.Name;
                this.panel1.Tag = this.panel1.Name;
                this.btPanel.Tag = this.btPanel.Name;
                this.tfsPanel.Tag = this.tfsPanel.Name;
                this.Text = this.Name;
            }
        }

        #region IPlannedTestCaseResultItemEditControl

        Control IPlannedTestCaseResultItemEditControl.Self {
            get {
                return this;
            }
        }

        bool IPlannedTestCaseResultItemEditControl.IsQuick {
            get {
                return false;
            }
        }

        void IPlannedTestCaseResultItemEditControl.NotifyCreated(PlannedTestCaseResultItemEditControl owner) {
            _owner = owner;
            descriptionControl.Initialize(TextModuleCategory.PresentationText);

            // Without the testing timer, the duration row is hidden and the result combo box is
            // stretched to the start/stop button's right edge to use the freed space.
            if(!AppHost.MainHost.Current.CurrentProject.Settings.UseTestingTimer) {
                durationLabel.Visible = false;
                durationControl.Visible = false;
                buttonStartStop.Visible = false;
                testResultComboBox.Width = buttonStartStop.Right - testResultComboBox.Left;
            }

            Form f = this.FindForm();
            if(f != null) {
                _storagePrefix = f.Name + ".";
            }
        }

        void IPlannedTestCaseResultItemEditControl.NotifyCoreLoad() {
            // Replays the selection-changed handler so the bug tracker and TFS controls see the
            // loaded result, then clears TestResultChanged, which that handler always sets to
            // true.
            _owner.ShowPreview = true;
            testResultComboBox_SelectedIndexChanged(null, null);
            TestResultChanged = false;

            // The timer only runs when the item is editable, the project uses the timer, and the
            // persisted state (default true when nothing is stored) is true.
            timer.Enabled = !_owner.IsReadOnly && AppHost.MainHost.Current.CurrentProject.Settings.UseTestingTimer && Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue(_storagePrefix + "rtchef.tr", true));
            // Image index 1 is the "stop" image shown while running, and 0 is "start".
            buttonStartStop.ImageIndex = timer.Enabled ? 1 : 0;
        }

        /// <summary>
        /// True after any selection-changed event, including ones raised from code; NotifyCoreLoad
        /// and NotifyFillItemToControls reset it to false.
        /// </summary>
        public bool TestResultChanged { get; private set; }

        void IPlannedTestCaseResultItemEditControl.NotifyBeforeRemove() {
        }

        /// <summary>
        /// Both promoted attribute controls follow the owner's read-only flag; the second control
        /// is only touched if it was set from outside.
        /// </summary>
        void IPlannedTestCaseResultItemEditControl.NotifyReadOnlyChanged() {
            if(this.OtherPromotedAttributesControl != null) {
                this.OtherPromotedAttributesControl.IsReadOnly = _owner.IsReadOnly;
            }
            this.promotedAttributesControl.IsReadOnly = _owner.IsReadOnly;
            testResultComboBox.Enabled = !_owner.IsReadOnly;
            durationControl.Enabled = !_owner.IsReadOnly;
            buttonStartStop.Enabled = !_owner.IsReadOnly;
            btPanel.Enabled = !_owner.IsReadOnly;

            // The &= can only stop the timer, never start it, so leaving read-only mode does not
            // resume timing.
            timer.Enabled &= !_owner.IsReadOnly;
        }

        void IPlannedTestCaseResultItemEditControl.NotifyClear() {
            this.promotedAttributesControl.Clear();
        }

        bool IPlannedTestCaseResultItemEditControl.HasTestResultSelected {
            get {
                TestResult tr = testResultComboBox.Value;
                // A real selection excludes null and both the project's empty and null test result
                // markers.
                return tr != null && tr != TestResult.GetEmpty(AppHost.MainHost.Current.CurrentProject) && tr != TestResult.GetNull(AppHost.MainHost.Current.CurrentProject);
            }
        }

        /// <summary>
        /// 2022-04-29: Von außen gefüllt zu werden.
        /// </summary>
        public PromotedAttributesControl OtherPromotedAttributesControl { private get; set; }

        /// <summary>
        /// Validation runs before any value is read or stored, so pending edits in the attribute
        /// controls are committed first.
        /// </summary>
        void IPlannedTestCaseResultItemEditControl.NotifyFillControlsToItem() {
            OtherPromotedAttributesControl?.ValidateControl();
            this.promotedAttributesControl.ValidateControl();

            _owner.PlannedTestCaseResultItem.TestResult = testResultComboBox.Value;
            _owner.PlannedTestCaseResultItem.Duration = durationControl.ValueTimeSpan;

            // The description is written back as raw text with inline images placed under the
            // item's inline images folder.
            _owner.PlannedTestCaseResultItem.DescriptionRaw = descriptionControl.GetRawText(_owner.PlannedTestCaseResultItem.HtmlEditorInlineImagesFolderPath.FullName, true, true);

            OtherPromotedAttributesControl?.Store();
            this.promotedAttributesControl.Store();

            // Stops timing once the values are taken from the controls, so the stored duration
            // matches what is displayed.
            timer.Stop();
        }

        void IPlannedTestCaseResultItemEditControl.NotifyInitiallyFillLists() {
            // The extra-tab attribute control gets no combo box or panel to attach to, while the
            // inline one is placed next to the result combo box and panel1.
            OtherPromotedAttributesControl?.Initialize(null, null, null, true, _owner.PlannedTestCaseResultItem, false, true, this.GetType().Name + " – Auf extra Tab 2.");
            this.promotedAttributesControl.Initialize(null, this.testResultComboBox, this.panel1, true, _owner.PlannedTestCaseResultItem, false, false, this.GetType().Name + " – Inline auf Tab 1.");

            // Set when the bug tracker or TFS panel is hidden; only then does the one-time layout
            // below collapse the freed space.
            bool needsMoveUp = false;

            if(!_owner.EverSetBugTrackerVisibility) {
                if(AppHost.MainHost.Current.BugTrackerModule == null || !AppHost.MainHost.Current.BugTrackerModule.IsEnabled) {
                    needsMoveUp = true;
                    btPanel.Visible = false;
                }
            }

            if(AppHost.MainHost.Current.BugTrackerModule != null && AppHost.MainHost.Current.BugTrackerModule.IsEnabled) {
                // With multiple bugs per test case the owner's BugTrackerItemsControl handles
                // bugs, so the single-bug panel is hidden and never initialized.
                if(AppHost.MainHost.Current.BugTrackerModule.AllowMultipleBugsPerTestCase) {
                    btPanel.Visible = false;
                } else {
                    bugTrackerPlannedTestCaseResultItemControl.Initialize(_owner.PlannedTestCaseResultItem);
                }
            }

            if(LegacyTfsSettingsHelper.IsEnabled) {
                ITfsConnect tc = AppHost.MainHost.Current.PlugInManager.GetTfsConnect();

                if(!_everSetTfsVisibility) {
                    if(tc == null || !tc.IsTestWizardIntegrationEnabled) {
                        needsMoveUp = true;
                        this.tfsPanel.Visible = false;
                    }
                    _everSetTfsVisibility = true;
                }

                // The TFS plug-in control is added only once, as the panel's sole child, which
                // getTfsControl relies on.
                if(this.tfsPanel.Controls.Count <= 0 && tc != null && tc.IsTestWizardIntegrationEnabled) {
                    Control tcc = tc.GetPlannedTestCaseResultItemCommunication().GetPlannedTestCaseResultItemTfsEditControl(_owner.PlannedTestCaseResultItem);
                    tcc.Dock = DockStyle.Fill;
                    this.tfsPanel.Controls.Add(tcc);
                }
            } else {
                needsMoveUp = true;
                this.tfsPanel.Visible = false;
            }

            if(!_everAdjustedAnything) {
                _everAdjustedAnything = true;
                if(needsMoveUp) {
                    // Gap between the bottom of tfsPanel and the top of btPanel, which sits below
                    // it; each hidden panel also frees this gap.
                    int hidden = this.btPanel.Top - this.tfsPanel.Bottom;
                    if(!this.tfsPanel.Visible || !this.btPanel.Visible) {
                        int c;
                        if(!this.tfsPanel.Visible && this.btPanel.Visible) {
                            // Example: a hidden 80-pixel TFS panel with a 6-pixel gap grows the
                            // group box by 86 to take the space.
                            this.plannedTestCaseResultItemGroupBox.Height += this.tfsPanel.Height + hidden;
                        } else if(this.tfsPanel.Visible && !this.btPanel.Visible) {
                            // The TFS panel moves down into the bug tracker panel's place; its
                            // height is saved and restored so the move leaves its size unchanged.
                            c = this.tfsPanel.Height;
                            this.tfsPanel.Top += this.btPanel.Height + hidden;
                            this.tfsPanel.Height = c;
                            this.plannedTestCaseResultItemGroupBox.Height += this.btPanel.Height + hidden;
                        } else if(!this.tfsPanel.Visible && !this.btPanel.Visible) {
                            this.plannedTestCaseResultItemGroupBox.Height += this.tfsPanel.Height + hidden;
                            this.plannedTestCaseResultItemGroupBox.Height += this.btPanel.Height + hidden;
                        } else {
                            throw new Exception();
                        }
                    }

                    // Positive when the panel is shorter than the TFS control's minimum height
                    // plus padding. Example: minimum 120, bottom padding 4, vertical padding 8 and
                    // panel height 100 give 32.
                    int shrink = this.tfsPanel.Visible && this.tfsPanel.Controls.Count > 0 ? this.getTfsControl().MinimumSize.Height + this.tfsPanel.Padding.Bottom + this.tfsPanel.Padding.Vertical - this.tfsPanel.Height : 0;
                    if(shrink > 0) {
                        // The group box gives up the missing height and the TFS panel grows upward
                        // by the same amount, so its bottom edge stays where it was.
                        this.plannedTestCaseResultItemGroupBox.Height -= shrink;
                        this.tfsPanel.Top -= shrink;
                        this.tfsPanel.Height += shrink;
                    }
                }
            }

            Project project = _owner.PlannedTestCaseResultItem.Project;
            bool isExternalToolScriptExecutionEnabled = project.Settings.EnableExternalToolCallingDuringTestRuns;
            if(isExternalToolScriptExecutionEnabled) {
                TestCase tc = _owner.PlannedTestCaseResultItem.PlannedTestCase.TestCase;
                // A test case without an external tool call yields null through ?., which counts
                // as blank, so the button stays hidden.
                isExternalToolScriptExecutionEnabled &= !string.IsNullOrWhiteSpace(new ExternalToolCallManager(project).GetExternalToolCallByTestCase(tc)?.StartupCode);
            }
            if(isExternalToolScriptExecutionEnabled) {
                this.buttonExternalTool.Visible = true;
                // Only users with the project manager role or higher see the button that edits the
                // script.
                this.buttonEditExternalCode.Visible = AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser.HasRoleOrGreater(UserRole.ProjectManager);
                // Both resize branches check the current edges first, so each adjustment by
                // _edelta is applied at most once however often this method runs.
                if(this.descriptionControl.Bottom >= this.buttonExternalTool.Bottom) {
                    this.descriptionControl.Height -= _edelta;
                }
            } else {
                this.buttonExternalTool.Visible = false;
                this.buttonEditExternalCode.Visible = false;
                if(this.descriptionControl.Bottom < this.buttonExternalTool.Bottom) {
                    this.descriptionControl.Height += _edelta;
                }
            }
        }

        void IPlannedTestCaseResultItemEditControl.NotifyFillItemToControls() {
            testResultComboBox.Value = _owner.PlannedTestCaseResultItem.TestResult;
            durationControl.ValueTimeSpan = _owner.PlannedTestCaseResultItem.Duration;
            // The description is loaded with both the local inline images folder and its URL from
            // the app's web server, so embedded images can be shown.
            descriptionControl.SetRawText(_owner.PlannedTestCaseResultItem.DescriptionRaw, _owner.PlannedTestCaseResultItem.HtmlEditorInlineImagesFolderPath.FullName, _owner.PlannedTestCaseResultItem.GetHtmlEditorInlineImagesFolderUrl(AppHost.MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);

            if(AppHost.MainHost.Current.BugTrackerModule != null && AppHost.MainHost.Current.BugTrackerModule.IsEnabled && !AppHost.MainHost.Current.BugTrackerModule.AllowMultipleBugsPerTestCase) {
                bugTrackerPlannedTestCaseResultItemControl.NotifyLoaded(_owner.PlannedTestCaseResultItem);
            }
            if(LegacyTfsSettingsHelper.IsEnabled) {
                ITfsConnect tc = AppHost.MainHost.Current.PlugInManager.GetTfsConnect();
                if(tc != null && tc.IsTestWizardIntegrationEnabled) {
                    tc.GetPlannedTestCaseResultItemCommunication().NotifyLoaded(_owner.PlannedTestCaseResultItem, this.getTfsControl());
                }
            }

            // Reset last, because setting the combo box value above can raise the
            // selection-changed handler, which marks the result as changed.
            TestResultChanged = false;
        }

        /// <summary>
        /// Uses the same enablement checks as NotifyFillItemToControls, so only controls that were
        /// loaded receive the store notification.
        /// </summary>
        void IPlannedTestCaseResultItemEditControl.NotifyStore() {
            if(AppHost.MainHost.Current.BugTrackerModule != null && AppHost.MainHost.Current.BugTrackerModule.IsEnabled && !AppHost.MainHost.Current.BugTrackerModule.AllowMultipleBugsPerTestCase) {
                bugTrackerPlannedTestCaseResultItemControl.NotifyStored(_owner.PlannedTestCaseResultItem);
            }
            if(LegacyTfsSettingsHelper.IsEnabled) {
                ITfsConnect tc = AppHost.MainHost.Current.PlugInManager.GetTfsConnect();
                if(tc != null && tc.IsTestWizardIntegrationEnabled) {
                    tc.GetPlannedTestCaseResultItemCommunication().NotifyStored(_owner.PlannedTestCaseResultItem, getTfsControl());
                }
            }
        }

        #endregion

        private Control getTfsControl() {
            // Returns the TFS plug-in control added in NotifyInitiallyFillLists, or null before it
            // was added.
            return this.tfsPanel.Controls.Count > 0 ? this.tfsPanel.Controls[0] : null;
        }

        private void buttonStartStop_Click(object sender, EventArgs e) {
            // The image is chosen from the state before the toggle: a running timer switches to
            // the "start" image (0), a stopped one to "stop" (1).
            buttonStartStop.ImageIndex = timer.Enabled ? 0 : 1;
            timer.Enabled = !timer.Enabled;

            // The new state is persisted so NotifyCoreLoad restores it the next time a form with
            // the same name loads.
            Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue(_storagePrefix + "rtchef.tr", timer.Enabled);
        }

        private void timer_Tick(object sender, EventArgs e) {
            // Each tick adds the timer interval, set to 1000 ms, so 00:04:59 becomes 00:05:00.
            durationControl.ValueTimeSpan = durationControl.ValueTimeSpan.Add(TimeSpan.FromMilliseconds(timer.Interval));
        }

        private void testResultComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Bug tracker forwarding also requires btPanel to hold a child control; the
            // multiple-bugs mode goes to the owner's list control, otherwise to the single-bug
            // control.
            if(AppHost.MainHost.Current.BugTrackerModule != null && AppHost.MainHost.Current.BugTrackerModule.IsEnabled && btPanel.Controls.Count > 0) {
                if(AppHost.MainHost.Current.BugTrackerModule.AllowMultipleBugsPerTestCase) {
                    _owner.BugTrackerItemsControl.NotifyTestResultChanged(testResultComboBox.Value);
                } else {
                    bugTrackerPlannedTestCaseResultItemControl.NotifyTestResultChanged(testResultComboBox.Value);
                }
            }

            if(LegacyTfsSettingsHelper.IsEnabled) {
                ITfsConnect tc = AppHost.MainHost.Current.PlugInManager.GetTfsConnect();
                // TFS is only notified once its control has been added to tfsPanel.
                if(tc != null && tc.IsTestWizardIntegrationEnabled && this.tfsPanel.Controls.Count > 0) {
                    Control tce = this.getTfsControl();
                    tc.GetPlannedTestCaseResultItemCommunication().NotifyTestResultChanged(testResultComboBox.Value, tce);
                }
            }

            TestResultChanged = true;
        }

        private void buttonExternalTool_Click(object sender, EventArgs e) {
            Project project = _owner.PlannedTestCaseResultItem.Project;

            TestCase tc = _owner.PlannedTestCaseResultItem.PlannedTestCase.TestCase;
            ExternalToolCall etc = new ExternalToolCallManager(project).GetExternalToolCallByTestCase(tc);

            ((IPlannedTestCaseResultItemEditControl)this).NotifyFillControlsToItem();

            // Controls are flushed to the item first so the script sees the current edits; the
            // worker then runs the startup code with a context describing the host, project, user,
            // test run, planned test case, variant and item.
            BackgroundWorkerLongProgressGuiParameters pp = new BackgroundWorkerLongProgressGuiParameters() {
                Worker = (sender1, e1) => {
                    BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender1;

                    PlannedTestCaseVariant ptcv = _owner.PlannedTestCaseResultItem.PlannedTestCaseVariant;
                    PlannedTestCase ptc = ptcv.PlannedTestCase;
                    ExternalToolCallScriptExecutorInformation context = new ExternalToolCallScriptExecutorInformation() {
                        CurrentHost = AppHost.MainHost.Current,
                        CurrentProject = project,
                        CurrentUser = project.Settings.CurrentUser,
                        CurrentPlannedTestCaseVariant = ptcv,
                        CurrentPlannedTestCase = ptc,
                        CurrentTestRun = ptc.TestRun,
                        CurrentPlannedTestCaseResultItem = _owner.PlannedTestCaseResultItem
                    };
                    // Cancellation is polled from the background worker's CancellationPending
                    // flag; the call's settings decide whether the external program is killed on
                    // cancel.
                    ExternalToolCallScriptExecutor ex = new ExternalToolCallScriptExecutor(new DefaultExternalToolCallScriptExecutionEnvironment(etc.KillExternalProgramOnCancel, new Cancelable(state => bw.CancellationPending ? CancelMode.CancelNow : CancelMode.CancelOK), this, _owner.PlannedTestCaseResultItem));
                    ex.RunScript(etc.StartupCode, context);
                },
                Text = Resources.CallingExternalProgram
            };
            // Whether the user may cancel comes from the external tool call's own setting; once
            // the using block ends, the item is read back into the controls to show any changes
            // the script made.
            pp.CancellationMode = etc.ScriptIsCancellable ? ProgressCancellationMode.CancellableApplication : ProgressCancellationMode.NotCancellable;
            using(new BackgroundWorkerLongProgressGui(pp)) {
            }

            ((IPlannedTestCaseResultItemEditControl)this).NotifyFillItemToControls();
        }

        private void buttonEditExternalCode_Click(object sender, EventArgs e) {
            TestCase tc = _owner.PlannedTestCaseResultItem.PlannedTestCase.TestCase;
            // The edit dialog works on the test case; only an OK result triggers a UI refresh.
            using(ExternalToolEditForm etef = new ExternalToolEditForm()) {
                etef.Initialize(tc);
                if(etef.ShowDialog(this) == DialogResult.OK) {
                    this.UpdateUI();
                }
            }
        }

        protected override void Dispose(bool disposing) {
            // Disposing the container also disposes the timer, image list and image combo box, all
            // of which were created with it.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, applies localized layout from resources, wires the click,
        /// selection and tick handlers, and sets the timer to a 1000 ms interval.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseResultItemCoreEditControl));
            this.plannedTestCaseResultItemGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonEditExternalCode = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonExternalTool = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            this.buttonStartStop = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.startStopImageList = new System.Windows.Forms.ImageList(this.components);
            this.durationLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.durationControl = new ZetaTimeSpanPicker.TimeSpanPicker();
            this.testResultComboBox = new SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard.TestResultControl();
            this.testResultImageComboBox = new SybeNix.LegacyUi.ImageComboBox(this.components);
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.tfsPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.btPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.bugTrackerPlannedTestCaseResultItemControl = new SybeNix.Main.BugTracker.SingleBugTrackerItemControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseResultItemGroupBox)).BeginInit();
            this.plannedTestCaseResultItemGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.testResultComboBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tfsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPanel)).BeginInit();
            this.btPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // plannedTestCaseResultItemGroupBox
            // 
            resources.ApplyResources(this.plannedTestCaseResultItemGroupBox, "plannedTestCaseResultItemGroupBox");
            this.plannedTestCaseResultItemGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.plannedTestCaseResultItemGroupBox.Controls.Add(this.promotedAttributesControl);
            this.plannedTestCaseResultItemGroupBox.Controls.Add(this.panel1);
            this.plannedTestCaseResultItemGroupBox.Controls.Add(this.buttonStartStop);
            this.plannedTestCaseResultItemGroupBox.Controls.Add(this.durationLabel);
            this.plannedTestCaseResultItemGroupBox.Controls.Add(this.durationControl);
            this.plannedTestCaseResultItemGroupBox.Controls.Add(this.testResultComboBox);
            this.plannedTestCaseResultItemGroupBox.Controls.Add(this.label2);
            this.plannedTestCaseResultItemGroupBox.Name = "plannedTestCaseResultItemGroupBox";
            // 
            // promotedAttributesControl
            // 
            resources.ApplyResources(this.promotedAttributesControl, "promotedAttributesControl");
            this.promotedAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedAttributesControl.Appearance.Font")));
            this.promotedAttributesControl.Appearance.Options.UseFont = true;
            this.promotedAttributesControl.ItemToEdit = null;
            this.promotedAttributesControl.Name = "promotedAttributesControl";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.buttonEditExternalCode);
            this.panel1.Controls.Add(this.buttonExternalTool);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.descriptionControl);
            this.panel1.Name = "panel1";
            // 
            // buttonEditExternalCode
            // 
            resources.ApplyResources(this.buttonEditExternalCode, "buttonEditExternalCode");
            this.buttonEditExternalCode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEditExternalCode.Appearance.Font")));
            this.buttonEditExternalCode.Appearance.Options.UseFont = true;
            this.buttonEditExternalCode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditExternalCode.ImageOptions.Image")));
            this.buttonEditExternalCode.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonEditExternalCode.Name = "buttonEditExternalCode";
            this.buttonEditExternalCode.WantDrawFocusRectangle = true;
            this.buttonEditExternalCode.Click += new System.EventHandler(this.buttonEditExternalCode_Click);
            // 
            // buttonExternalTool
            // 
            resources.ApplyResources(this.buttonExternalTool, "buttonExternalTool");
            this.buttonExternalTool.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExternalTool.Appearance.Font")));
            this.buttonExternalTool.Appearance.Options.UseFont = true;
            this.buttonExternalTool.Name = "buttonExternalTool";
            this.buttonExternalTool.WantDrawFocusRectangle = true;
            this.buttonExternalTool.Click += new System.EventHandler(this.buttonExternalTool_Click);
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.descriptionControl.Name = "descriptionControl";
            // 
            // buttonStartStop
            // 
            this.buttonStartStop.AllowFocus = false;
            resources.ApplyResources(this.buttonStartStop, "buttonStartStop");
            this.buttonStartStop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonStartStop.Appearance.BackColor")));
            this.buttonStartStop.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("buttonStartStop.Appearance.BackColor2")));
            this.buttonStartStop.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonStartStop.Appearance.Font")));
            this.buttonStartStop.Appearance.Options.UseBackColor = true;
            this.buttonStartStop.Appearance.Options.UseFont = true;
            this.buttonStartStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.buttonStartStop.ImageOptions.ImageIndex = ((int)(resources.GetObject("buttonStartStop.ImageOptions.ImageIndex")));
            this.buttonStartStop.ImageOptions.ImageList = this.startStopImageList;
            this.buttonStartStop.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonStartStop.Name = "buttonStartStop";
            this.buttonStartStop.WantDrawFocusRectangle = true;
            this.buttonStartStop.Click += new System.EventHandler(this.buttonStartStop_Click);
            // 
            // startStopImageList
            // 
            this.startStopImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("startStopImageList.ImageStream")));
            this.startStopImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.startStopImageList.Images.SetKeyName(0, "start");
            this.startStopImageList.Images.SetKeyName(1, "stop");
            // 
            // durationLabel
            // 
            resources.ApplyResources(this.durationLabel, "durationLabel");
            this.durationLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("durationLabel.Appearance.Font")));
            this.durationLabel.Appearance.Options.UseFont = true;
            this.durationLabel.Name = "durationLabel";
            // 
            // durationControl
            // 
            resources.ApplyResources(this.durationControl, "durationControl");
            this.durationControl.BackColor = System.Drawing.Color.White;
            this.durationControl.Name = "durationControl";
            this.durationControl.ShowDays = false;
            this.durationControl.ShowSeconds = true;
            this.durationControl.ShowToolTip = true;
            this.durationControl.Tag = "";
            this.durationControl.ValueString = "00.00:00:00";
            this.durationControl.ValueTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // testResultComboBox
            // 
            resources.ApplyResources(this.testResultComboBox, "testResultComboBox");
            this.testResultComboBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testResultComboBox.Appearance.Font")));
            this.testResultComboBox.Appearance.Options.UseFont = true;
            this.testResultComboBox.Controls.Add(this.testResultImageComboBox);
            this.testResultComboBox.Name = "testResultComboBox";
            this.testResultComboBox.SelectedIndexChanged += new System.EventHandler(this.testResultComboBox_SelectedIndexChanged);
            // 
            // testResultImageComboBox
            // 
            resources.ApplyResources(this.testResultImageComboBox, "object_8bf8a1ed_457c_4086_96a5_9990d387c75f");
            this.testResultImageComboBox.ControlValue = "";
            this.testResultImageComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.testResultImageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testResultImageComboBox.Name = "object_8bf8a1ed_457c_4086_96a5_9990d387c75f";
            this.testResultImageComboBox.SelectedItem = null;
            this.testResultImageComboBox.SelectedTag = null;
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tfsPanel
            // 
            resources.ApplyResources(this.tfsPanel, "tfsPanel");
            this.tfsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tfsPanel.Name = "tfsPanel";
            // 
            // btPanel
            // 
            resources.ApplyResources(this.btPanel, "btPanel");
            this.btPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btPanel.Appearance.BackColor")));
            this.btPanel.Appearance.Options.UseBackColor = true;
            this.btPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btPanel.Controls.Add(this.bugTrackerPlannedTestCaseResultItemControl);
            this.btPanel.Name = "btPanel";
            // 
            // bugTrackerPlannedTestCaseResultItemControl
            // 
            this.bugTrackerPlannedTestCaseResultItemControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bugTrackerPlannedTestCaseResultItemControl.Appearance.Font")));
            this.bugTrackerPlannedTestCaseResultItemControl.Appearance.Options.UseFont = true;
            this.bugTrackerPlannedTestCaseResultItemControl.BugTrackerItem = null;
            resources.ApplyResources(this.bugTrackerPlannedTestCaseResultItemControl, "bugTrackerPlannedTestCaseResultItemControl");
            this.bugTrackerPlannedTestCaseResultItemControl.Name = "bugTrackerPlannedTestCaseResultItemControl";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // PlannedTestCaseResultItemCoreEditControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PlannedTestCaseResultItemCoreEditControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PlannedTestCaseResultItemCoreEditControl.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.plannedTestCaseResultItemGroupBox);
            this.Controls.Add(this.tfsPanel);
            this.Controls.Add(this.btPanel);
            this.Name = "PlannedTestCaseResultItemCoreEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseResultItemGroupBox)).EndInit();
            this.plannedTestCaseResultItemGroupBox.ResumeLayout(false);
            this.plannedTestCaseResultItemGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.testResultComboBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tfsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPanel)).EndInit();
            this.btPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the non-control components created in InitializeComponent, so Dispose can release
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl plannedTestCaseResultItemGroupBox;
        private SybeNix.Main.Attributes.PromotedAttributesControl promotedAttributesControl;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl descriptionControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonStartStop;
        private System.Windows.Forms.ImageList startStopImageList;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl durationLabel;
        private ZetaTimeSpanPicker.TimeSpanPicker durationControl;
        /// <summary>
        /// Its selection changes drive the bug tracker and TFS notifications, and its value is the
        /// item's test result.
        /// </summary>
        private SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard.TestResultControl testResultComboBox;
        private SybeNix.LegacyUi.ImageComboBox testResultImageComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        /// <summary>
        /// Holds at most the single TFS plug-in control and sits above btPanel; the one-time layout
        /// pass moves or collapses both panels.
        /// </summary>
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl tfsPanel;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl btPanel;
        private SybeNix.Main.BugTracker.SingleBugTrackerItemControl bugTrackerPlannedTestCaseResultItemControl;
        /// <summary>
        /// Runs on the UI thread, so timer_Tick can update durationControl directly.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonExternalTool;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEditExternalCode;
    }
}
