/*
 * A wizard dialog that moves one test container or test plan into an archive container the user
 * picks. Initialize stores the element and sets up the picker, and the Load handler shows the
 * element's title and sets the buttons. Next on the selection page switches to the progress page
 * and runs the archive call on a BackgroundWorker, which hands the work to TestContainerController
 * or TestPlanController depending on the element's type. When the worker completes, the dialog
 * either closes with OK or Cancel, or shows the error page with the message. UpdateUI and
 * CustomizeCommandButtons decide the buttons for each page and throw for any page they don't list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.AppVersion;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Main.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Main.TestPlansAndRuns.TestPlans {
    /// <summary>
    /// This form will be used as a wizard for archiving test containers or test plans.
    /// </summary>
    public class ArchiveTestContainerOrTestPlanWizardForm : ExtendedFormBase {
        /// <summary>
        /// Set by Initialize and holds either a TestContainer or a TestPlan; FillItemToControls and
        /// doProcess read it.
        /// </summary>
        private DBObjectBase _elementToArchive;
        /// <summary>
        /// The last error from the worker, set in RunWorkerCompleted and turned into a full trace
        /// by the detailed-errors button.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Gets the archive.
        /// </summary>
        /// <value>The archive.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestContainer Archive => testContainerSelectControl.SelectedItem as TestContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveTestContainerOrTestPlanWizardForm"/> class.
        /// </summary>
        public ArchiveTestContainerOrTestPlanWizardForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the specified plan.
        /// </summary>
        /// <param name="elementToArchive">The element to archive.</param>
        public void Initialize(DBObjectBase elementToArchive) {
            // Only the two accepted types pass; null fails both `is` checks, so it throws
            // ArgumentException as well.
            if(!(elementToArchive is TestContainer) && !(elementToArchive is TestPlan))
                throw new ArgumentException(Resources.NeitherContainerNorPlan, nameof(elementToArchive));

            _elementToArchive = elementToArchive;
            
            // For a TestPlan the `as` cast yields null, so the picker gets null as its first
            // argument; it lists archive-type containers only, hides plans and allows a single
            // selection.
            testContainerSelectControl.Initialize(elementToArchive as TestContainer,
                                                  TestContainerTypes.Archive,
                                                  TestContainerSelectControl.TestPlanHandling.HideTestPlans,
                                                  TestContainerSelectControl.SelectionHandling.SingleSelect);
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();

            // The welcome page needs no button changes.
            if(wizardControl.SelectedPage == welcomeWizardPage) {
            }
            else if(wizardControl.SelectedPage == selectArchiveWizardPage) {
                // Next is enabled only when exactly one container is checked, e.g. 0 or 2 checks
                // leave it disabled; the CheckChanged handler re-runs this on every toggle.
                wizardControl.SelectedPage.AllowNext = testContainerSelectControl.CheckCount == 1;
            }
            else if(wizardControl.SelectedPage == successWizardPage) {
                wizardControl.SelectedPage.AllowBack = false;
            }
            else if(wizardControl.SelectedPage == progressWizardPage) {
                // Both directions stay locked while the worker runs; leaving is possible only
                // through Cancel, which CancelClick confirms first.
                wizardControl.SelectedPage.AllowBack = false;
                wizardControl.SelectedPage.AllowNext = false;
            }
            else if(wizardControl.SelectedPage == errorOccurredWizardPage) {
                wizardControl.SelectedPage.AllowNext = false;
            }
            else {
                // A page with no branch here throws, so any page added to the wizard needs its own
                // branch, and another in CustomizeCommandButtons.
                throw new Exception();
            }
        }

        /// <summary>
        /// Fills the item to controls.
        /// </summary>
        protected override void FillItemToControls() {
            base.FillItemToControls();

            // Initialize must run before the form loads: with a null element the cast yields null
            // and TitleIntelligent throws.
            elementToArchiveNameTextBox.Text = ((ITitle)_elementToArchive).TitleIntelligent;
        }

        /// <summary>
        /// Saved state is restored before centering, and UpdateUI runs last so it sees the filled
        /// controls.
        /// </summary>
        private void archiveTestContainerOrTestPlanWizardForm_Load(object sender, EventArgs e) {
            RestoreState();
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            UpdateUI();
        }

        private void archiveTestContainerOrTestPlanWizardForm_FormClosing(object sender, FormClosingEventArgs e) {
            // A user close is refused while the worker is busy; any other close first stops the
            // worker and then persists the state.
            if(e.CloseReason == CloseReason.UserClosing &&
               progressBackgroundWorker.IsBusy) {
                e.Cancel = true;
            }
            else {
                // When the worker is not busy, checkStopBackgroundWorker returns at once.
                checkStopBackgroundWorker();
                PersistState();
            }
        }

        /// <summary>
        /// Handles the DoWork event of the progressBackgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void progressBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            // The element and target come from the argument that doProcess built on the UI thread.
            var arg = (WorkerInformation)e.Argument;

            FillControlsToItem();
            var testContainerToArchive = arg.ElementToArchive as TestContainer;
            // Containers go to TestContainerController; anything else is cast to TestPlan, which
            // Initialize guarantees. Both controllers are built from the element's Project. An
            // exception thrown here reaches RunWorkerCompleted as e.Error.
            if(testContainerToArchive != null) {
                var con = new TestContainerController(testContainerToArchive.Project);
                con.Archive(testContainerToArchive, arg.Archive);
            }
            else {
                var con = new TestPlanController(arg.ElementToArchive.Project);
                con.Archive((TestPlan)arg.ElementToArchive, arg.Archive);
            }
        }

        /// <summary>
        /// Handles the ProgressChanged event of the progressBackgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ProgressChangedEventArgs"/> instance containing the event data.</param>
        private void progressBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // A null or empty UserState hides the label instead of showing blank text.
            var newContent = e.UserState as string;
            if(string.IsNullOrEmpty(newContent)) {
                progressLabel.Visible = false;
                progressLabel.Text = string.Empty;
            }
            else {
                progressLabel.Visible = true;
                progressLabel.Text = newContent;
            }
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the progressBackgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void progressBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // An OperationCanceledException from the controller is treated like a cancellation and
            // closes the dialog with Cancel.
            if(e.Cancelled || e.Error is OperationCanceledException) {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if(e.Error != null) {
                // Any other error is stored for the detailed view, its message is shown, and the
                // wizard moves to the error page; UpdateUI then disables Next there.
                _exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
                UpdateUI();
            }
            else {
                // On success the dialog closes with OK directly.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Does the process.
        /// </summary>
        private void doProcess() {
            // The target is read from the picker here on the UI thread; the worker never touches
            // the control.
            var arg = new WorkerInformation {
                                                ElementToArchive = _elementToArchive,
                                                Archive = testContainerSelectControl.SelectedItem as TestContainer
                                            };
            UpdateUI();

            // RunWorkerAsync throws InvalidOperationException if the worker is already busy; the
            // progress page hides Next, so it is not started twice from the wizard.
            progressBackgroundWorker.RunWorkerAsync(arg);

            UpdateUI();
        }

        /// <summary>
        /// Keeps the Next gate on the selection page in step with the checks.
        /// </summary>
        private void testContainerSelectControl1_CheckChanged(object sender, EventArgs e) => UpdateUI();

        private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e) {
            if(e.Page == selectArchiveWizardPage) {
                // Setting Handled suppresses the wizard's own move; the progress page is selected
                // before the work starts, so it shows during the run.
                e.Handled = true;
                wizardControl.SelectedPage = progressWizardPage;
                doProcess();
            }

            UpdateUI();
        }

        private void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e) {
            // Back from the error page goes to the selection page, skipping the progress page that
            // precedes it in page order, so another archive can be picked and the run started
            // again.
            if(e.Page == errorOccurredWizardPage) {
                wizardControl.SelectedPage = selectArchiveWizardPage;
                e.Handled = true;
            }
            UpdateUI();
        }

        /// <summary>
        /// Checks the stop background worker.
        /// </summary>
        private void checkStopBackgroundWorker() {
            // CancelAsync only raises CancellationPending. The loop polls every 200 ms and pumps
            // messages, because RunWorkerCompleted is raised through the UI thread's message queue
            // and the worker stays busy until that happens.
            if(progressBackgroundWorker.IsBusy) {
                progressBackgroundWorker.CancelAsync();
                while(progressBackgroundWorker.IsBusy) {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();//Avoid, that the GUI freezes
                }
            }
        }

        private void wizardControl_CancelClick(object sender, CancelEventArgs e) {
            if(wizardControl.SelectedPage == progressWizardPage) {
                // On the progress page the user must confirm, with No as the default. Yes stops
                // the worker; No cancels the close and resets DialogResult so the dialog stays
                // open.
                if(MyMessageBox.Show(new MyMessageBoxInformation {
                                                                    Owner = this,
                                                                    Text = Resources.SR_ConfirmCancelCopying,
                                                                    Caption = $@"SybeNix Management {AppVersionInfo.Version.Major}",
                                                                    Buttons = MessageBoxButtons.YesNo,
                                                                    Icon = MessageBoxIcon.Question,
                                                                    DefaultButton = MessageBoxDefaultButton.Button2
                                                                 }) == DialogResult.Yes)
                    checkStopBackgroundWorker();
                else {
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
            }
            else if(wizardControl.SelectedPage == successWizardPage) {
                // On the success page the Cancel button is relabelled Close, so it closes the
                // dialog with OK instead of Cancel.
                e.Cancel = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else {
                // On every other page Cancel closes the dialog with Cancel.
                DialogResult = DialogResult.Cancel;
                Close();
            }

            UpdateUI();
        }

        private void wizardControl_FinishClick(object sender, CancelEventArgs e) {
            // The Finish button is hidden by CustomizeCommandButtons; if the event is raised
            // anyway, the dialog closes with OK.
            DialogResult = DialogResult.OK;
            Close();
            UpdateUI();
        }

        private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Builds the trace from the exception stored by RunWorkerCompleted; the button sits in
            // the options menu on the error page.
            var message = Logger.MakeTraceMessage(_exception);
            using(var f = new TextBoxForm()) {
                f.Initialize(message, detailedErrorsButton.Caption);
                f.ShowDialog(this);
            }
        }

        private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e) {
            // Each page change refreshes the Back and Next gates for the new page.
            UpdateUI();
        }

        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e) {
            // Finish is hidden on every page; the success page closes through the relabelled
            // Cancel button instead.
            e.FinishButton.Visible = false;
            if(e.Page == welcomeWizardPage)
            {
            }
            else if(e.Page == selectArchiveWizardPage) {
                // Next is relabelled Start because on this page it launches the archiving.
                e.NextButton.Text = Resources.SR_Start;
            }
            else if(e.Page == progressWizardPage) {
                // While the worker runs, only Cancel stays visible.
                e.NextButton.Visible = false;
                e.PrevButton.Visible = false;
            }
            else if(wizardControl.SelectedPage == errorOccurredWizardPage)
            {
            }
            else if(wizardControl.SelectedPage == successWizardPage) {
                // The success page offers only a Close button, which is the Cancel button under a
                // new label.
                e.CancelButton.Visible = true;
                e.CancelButton.Text = Resources.SR_Close;

                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else {
                throw new Exception();
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private WelcomeWizardPage welcomeWizardPage;
        private WizardPage selectArchiveWizardPage;
        private CompletionWizardPage successWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit elementToArchiveNameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private WizardPage progressWizardPage;
        private TestContainerSelectControl testContainerSelectControl;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl progressLabel;
        private WizardPage errorOccurredWizardPage;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarManager barManager;
        /// <summary>
        /// Set up below to report progress and to accept cancellation; its three handlers are wired
        /// in InitializeComponent.
        /// </summary>
        private BackgroundWorker progressBackgroundWorker;
        private WizardPage wizardPage2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private PictureBox pictureBox1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl6;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every handler. The order in Pages (welcome,
        /// selection, progress, error, success) is the order the wizard's default Next and Back
        /// follow.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ArchiveTestContainerOrTestPlanWizardForm));
            wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            welcomeWizardPage = new WelcomeWizardPage();
            elementToArchiveNameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            selectArchiveWizardPage = new WizardPage();
            testContainerSelectControl = new TestContainerSelectControl();
            successWizardPage = new CompletionWizardPage();
            labelControl6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            pictureBox1 = new PictureBox();
            progressWizardPage = new WizardPage();
            progressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            progressLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            errorOccurredWizardPage = new WizardPage();
            optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
            detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            barManager = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            progressBackgroundWorker = new BackgroundWorker();
            wizardPage2 = new WizardPage();
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ((ISupportInitialize)wizardControl).BeginInit();
            wizardControl.SuspendLayout();
            welcomeWizardPage.SuspendLayout();
            ((ISupportInitialize)elementToArchiveNameTextBox.Properties).BeginInit();
            selectArchiveWizardPage.SuspendLayout();
            successWizardPage.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            progressWizardPage.SuspendLayout();
            ((ISupportInitialize)progressBarControl.Properties).BeginInit();
            errorOccurredWizardPage.SuspendLayout();
            ((ISupportInitialize)optionsPopupMenu).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)errorTextMemoEdit.Properties).BeginInit();
            wizardPage2.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // wizardControl
            // 
            wizardControl.AllowAutoScaling = DefaultBoolean.False;
            wizardControl.AllowTransitionAnimation = false;
            wizardControl.Controls.Add(welcomeWizardPage);
            wizardControl.Controls.Add(selectArchiveWizardPage);
            wizardControl.Controls.Add(successWizardPage);
            wizardControl.Controls.Add(progressWizardPage);
            wizardControl.Controls.Add(errorOccurredWizardPage);
            resources.ApplyResources(wizardControl, "wizardControl");
            wizardControl.Name = "wizardControl";
            wizardControl.Pages.AddRange(new BaseWizardPage[] {
                welcomeWizardPage,
                selectArchiveWizardPage,
                progressWizardPage,
                errorOccurredWizardPage,
                successWizardPage});
            wizardControl.WizardStyle = WizardStyle.WizardAero;
            wizardControl.SelectedPageChanged += wizardControl_SelectedPageChanged;
            wizardControl.CancelClick += wizardControl_CancelClick;
            wizardControl.FinishClick += wizardControl_FinishClick;
            wizardControl.NextClick += wizardControl_NextClick;
            wizardControl.PrevClick += wizardControl_PrevClick;
            wizardControl.CustomizeCommandButtons += wizardControl_CustomizeCommandButtons;
            // 
            // welcomeWizardPage
            // 
            welcomeWizardPage.Controls.Add(elementToArchiveNameTextBox);
            welcomeWizardPage.Controls.Add(labelControl3);
            welcomeWizardPage.Name = "welcomeWizardPage";
            resources.ApplyResources(welcomeWizardPage, "welcomeWizardPage");
            // 
            // elementToArchiveNameTextBox
            // 
            resources.ApplyResources(elementToArchiveNameTextBox, "elementToArchiveNameTextBox");
            elementToArchiveNameTextBox.Bold = false;
            elementToArchiveNameTextBox.Name = "elementToArchiveNameTextBox";
            elementToArchiveNameTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("elementToArchiveNameTextBox.Properties.Appearance.Font");
            elementToArchiveNameTextBox.Properties.Appearance.Options.UseFont = true;
            elementToArchiveNameTextBox.Properties.NullValuePrompt = resources.GetString("elementToArchiveNameTextBox.Properties.NullValuePrompt");
            elementToArchiveNameTextBox.Properties.ReadOnly = true;
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl3.Appearance.Font");
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // selectArchiveWizardPage
            // 
            selectArchiveWizardPage.Controls.Add(testContainerSelectControl);
            selectArchiveWizardPage.Name = "selectArchiveWizardPage";
            resources.ApplyResources(selectArchiveWizardPage, "selectArchiveWizardPage");
            // 
            // testContainerSelectControl
            // 
            resources.ApplyResources(testContainerSelectControl, "testContainerSelectControl");
            testContainerSelectControl.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("testContainerSelectControl.Appearance.BackColor");
            testContainerSelectControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("testContainerSelectControl.Appearance.Font");
            testContainerSelectControl.Appearance.Options.UseBackColor = true;
            testContainerSelectControl.Appearance.Options.UseFont = true;
            testContainerSelectControl.Name = "testContainerSelectControl";
            testContainerSelectControl.ShowProjectRootNode = false;
            testContainerSelectControl.CheckChanged += testContainerSelectControl1_CheckChanged;
            // 
            // successWizardPage
            // 
            successWizardPage.AllowBack = false;
            successWizardPage.AllowNext = false;
            successWizardPage.Controls.Add(labelControl6);
            successWizardPage.Controls.Add(pictureBox1);
            successWizardPage.Name = "successWizardPage";
            resources.ApplyResources(successWizardPage, "successWizardPage");
            // 
            // labelControl6
            // 
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl6.Appearance.Font");
            labelControl6.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl6.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl6.Name = "labelControl6";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // progressWizardPage
            // 
            progressWizardPage.Controls.Add(progressBarControl);
            progressWizardPage.Controls.Add(progressLabel);
            progressWizardPage.Name = "progressWizardPage";
            resources.ApplyResources(progressWizardPage, "progressWizardPage");
            // 
            // progressBarControl
            // 
            resources.ApplyResources(progressBarControl, "progressBarControl");
            progressBarControl.Name = "progressBarControl";
            // 
            // progressLabel
            // 
            progressLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("progressLabel.Appearance.Font");
            resources.ApplyResources(progressLabel, "progressLabel");
            progressLabel.Name = "progressLabel";
            // 
            // errorOccurredWizardPage
            // 
            errorOccurredWizardPage.Controls.Add(optionsButton);
            errorOccurredWizardPage.Controls.Add(errorTextMemoEdit);
            errorOccurredWizardPage.Controls.Add(barDockControlLeft);
            errorOccurredWizardPage.Controls.Add(barDockControlRight);
            errorOccurredWizardPage.Controls.Add(barDockControlBottom);
            errorOccurredWizardPage.Controls.Add(barDockControlTop);
            errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            resources.ApplyResources(errorOccurredWizardPage, "errorOccurredWizardPage");
            // 
            // optionsButton
            // 
            resources.ApplyResources(optionsButton, "optionsButton");
            optionsButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("optionsButton.Appearance.Font");
            optionsButton.Appearance.Options.UseFont = true;
            optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            optionsButton.DropDownControl = optionsPopupMenu;
            optionsButton.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Image");
            optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            optionsPopupMenu.LinksPersistInfo.AddRange(new[] {
                new DevExpress.XtraBars.LinkPersistInfo(detailedErrorsButton)});
            optionsPopupMenu.Manager = barManager;
            optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // detailedErrorsButton
            // 
            resources.ApplyResources(detailedErrorsButton, "detailedErrorsButton");
            detailedErrorsButton.Id = 0;
            detailedErrorsButton.ImageIndex = 1;
            detailedErrorsButton.Name = "detailedErrorsButton";
            detailedErrorsButton.ItemClick += detailedErrorsButton_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = errorOccurredWizardPage;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                detailedErrorsButton});
            barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(errorTextMemoEdit, "errorTextMemoEdit");
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font");
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            // 
            // progressBackgroundWorker
            // 
            progressBackgroundWorker.WorkerReportsProgress = true;
            progressBackgroundWorker.WorkerSupportsCancellation = true;
            progressBackgroundWorker.DoWork += progressBackgroundWorker_DoWork;
            progressBackgroundWorker.ProgressChanged += progressBackgroundWorker_ProgressChanged;
            progressBackgroundWorker.RunWorkerCompleted += progressBackgroundWorker_RunWorkerCompleted;
            // 
            // wizardPage2
            // 
            wizardPage2.Controls.Add(barDockControl1);
            wizardPage2.Controls.Add(barDockControl2);
            wizardPage2.Controls.Add(barDockControl3);
            wizardPage2.Name = "wizardPage2";
            resources.ApplyResources(wizardPage2, "wizardPage2");
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            resources.ApplyResources(barDockControl1, "barDockControl1");
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            resources.ApplyResources(barDockControl2, "barDockControl2");
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            resources.ApplyResources(barDockControl3, "barDockControl3");
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            resources.ApplyResources(barDockControl4, "barDockControl4");
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(wizardControl);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // ArchiveTestContainerOrTestPlanWizardForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ArchiveTestContainerOrTestPlanWizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += archiveTestContainerOrTestPlanWizardForm_FormClosing;
            Load += archiveTestContainerOrTestPlanWizardForm_Load;
            ((ISupportInitialize)wizardControl).EndInit();
            wizardControl.ResumeLayout(false);
            welcomeWizardPage.ResumeLayout(false);
            welcomeWizardPage.PerformLayout();
            ((ISupportInitialize)elementToArchiveNameTextBox.Properties).EndInit();
            selectArchiveWizardPage.ResumeLayout(false);
            successWizardPage.ResumeLayout(false);
            successWizardPage.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            progressWizardPage.ResumeLayout(false);
            progressWizardPage.PerformLayout();
            ((ISupportInitialize)progressBarControl.Properties).EndInit();
            errorOccurredWizardPage.ResumeLayout(false);
            errorOccurredWizardPage.PerformLayout();
            ((ISupportInitialize)optionsPopupMenu).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)errorTextMemoEdit.Properties).EndInit();
            wizardPage2.ResumeLayout(false);
            wizardPage2.PerformLayout();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// This class holds information about the backgroundWorker operation and is passed
        /// to the backgroundWorker as its argument.
        /// </summary>
        private class WorkerInformation {
            /// <summary>
            /// Gets or sets the element to archive.
            /// </summary>
            /// <value>The element to archive.</value>
            public DBObjectBase ElementToArchive { get; set; }

            /// <summary>
            /// Gets or sets the archive.
            /// </summary>
            /// <value>The archive.</value>
            public TestContainer Archive { get; set; }
        }
    }
}
