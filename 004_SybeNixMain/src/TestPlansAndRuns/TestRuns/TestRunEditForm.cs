/*
 * Edits one TestRun in a dialog. On load it fills the environment list, sets the bug-tracker and
 * TFS buttons and the optional tab pages, and copies the run's values into the controls. Each
 * change to the title calls UpdateUI, which enables OK, attachment import and edit, and attribute
 * creation and edit only while the trimmed title is non-empty. FillControlsToItem writes the
 * controls back into the run. It runs when OK is clicked, and also before an attachment import or
 * a new attribute, where TestRun.StoreIfEmpty follows. Window state is restored on load and saved
 * on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attachments;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Modules;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns
{
    public class TestRunEditForm : ExtendedFormBase
    {
        private IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit titleTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label5;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureBugTracker;
        private AttachmentsControl attachmentsControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label7;
        private SybeNix.Main.Attributes.AttributesControl attributesControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureTeamFoundationServer;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testRunTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage3;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit environmentComboBox;
        private EnumComboBox stateComboBox;
        private ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit dateFinishedDateTimePicker;
        private ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit dateStartedDateTimePicker;
        private ExtendedPropertyGridControl extendedPropertyGridControl1;
        private ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit validUntilDateEdit;
        private ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit validFromDateEdit;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl promotedAttributesGroupBox;
        private LineUserControl lineUserControl1;
        private SybeNix.Main.Attributes.PromotedAttributesControl promotedAttributesControl;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
        private DevExpress.XtraBars.BarButtonItem buttonMenuLink;

        /// <summary>
        /// Must be set before the form loads, because Load, InitiallyFillLists and
        /// FillItemToControls use it without a null check.
        /// </summary>
        public TestRun TestRun { get; set; }

        public TestRunEditForm()
        {
            InitializeComponent();

            // The two before-handlers are attached only at run time, not in the designer.
            if (DesignMode == false)
            {
                attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
                attributesControl.BeforeNew += attributesControl_BeforeNew;
            }
        }

        private void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            // Copies the current edits into TestRun before StoreIfEmpty, so the run holds what the
            // user typed when it is stored.
            FillControlsToItem();
            TestRun.StoreIfEmpty();
        }

        private void attributesControl_BeforeNew(object sender, EventArgs e)
        {
            FillControlsToItem();
            TestRun.StoreIfEmpty();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // A title of only whitespace counts as empty: "  " trims to length 0 and disables OK.
            buttonOK.Enabled = (titleTextBox.Text.Trim().Length > 0);
            // Attachments and attributes follow OK's enabled state. While the title is empty they
            // cannot be edited, so BeforeImport and BeforeNew cannot fire for a run with no title.
            attachmentsControl.AllowImport = attachmentsControl.AllowEdit = buttonOK.Enabled;
            attributesControl.AllowNew = attributesControl.AllowEdit = buttonOK.Enabled;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Only the environment names go into the combo box. The selected text is later passed
            // to CheckSetEnvironment.
            var predefinedEnvironments = from e in MainHost.Current.CurrentProject.TestEnvironmentManager.GetAllPredefinedEnvironments()
                                         select e.Name;
            environmentComboBox.Properties.Items.AddRange(predefinedEnvironments.Cast<object>().ToArray());
            // The && chain stops at the first false term. The cast to BugTrackerModule and
            // IsConfigurable run only when a module exists and is enabled.
            buttonConfigureBugTracker.Enabled = MainHost.Current.BugTrackerModule != null
                                                && MainHost.Current.BugTrackerModule.IsEnabled
                                                && ((BugTrackerModule)MainHost.Current.BugTrackerModule).IsConfigurable(TestRun);

            // With legacy TFS settings off, the button is hidden rather than disabled. With them
            // on, it is enabled only if a connector exists, is enabled and can configure this run.
            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                PlugInConnector.Specific.Tfs.ITfsConnect tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
                buttonConfigureTeamFoundationServer.Enabled = (tfsConnect != null) && tfsConnect.IsEnabled && tfsConnect.IsConfigurable(TestRun);
            }
            else
            {
                buttonConfigureTeamFoundationServer.Visible = false;
            }

            CheckHideBugTrackerTabPage(xtraTabPage3);
            CheckHideAttributesTabPage(attributesTabPage);
            // The property grid is bound to the run only when the information tab check returns
            // true.
            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(TestRun, extendedPropertyGridControl1);
            }
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Promoted attribute input is validated before any field of the run is overwritten.
            promotedAttributesControl.ValidateControl();

            // The previous state is kept so that a change of state can be detected after
            // TestRun.State is overwritten.
            var curState = TestRun.State;
            var newState = (TestRunState)stateComboBox.SelectedValue;

            TestRun.Name = titleTextBox.Text;
            TestRun.DateStarted = FillFromDateTimePicker(dateStartedDateTimePicker);
            TestRun.State = newState;
            TestRun.DateFinished = FillFromDateTimePicker(dateFinishedDateTimePicker);
            TestRun.CheckSetEnvironment(environmentComboBox.Text);

            // Only a change from another state into Finished stamps DateFinished with the current
            // time, replacing the picker's value. Saving a run that was already Finished keeps the
            // date from the picker.
            if ((curState != newState) && (newState == TestRunState.Finished))
            {
                TestRun.DateFinished = DateTime.Now;
            }

            // Promoted attributes are stored last, after the run's own fields.
            promotedAttributesControl.Store();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // The enum combo box is filled with TestRunState values before SelectedValue is set
            // below.
            stateComboBox.Initialize(typeof(TestRunState), null);
            titleTextBox.Text = TestRun.Name;
            FillToDateTimePicker(dateStartedDateTimePicker, TestRun.DateStarted);
            FillToDateTimePicker(dateFinishedDateTimePicker, TestRun.DateFinished);
            stateComboBox.SelectedValue = TestRun.State;
            // Reads TestEnvironment.Name directly, so the run's TestEnvironment must be non-null
            // here.
            environmentComboBox.Text = TestRun.TestEnvironment.Name;
            FillToDateTimePicker(validFromDateEdit, TestRun.ValidFrom);
            FillToDateTimePicker(validUntilDateEdit, TestRun.ValidTo);
            attachmentsControl.Initialize(TestRun);
            // attributesControl receives promotedAttributesControl. That control is then
            // initialized with its group box, the finished-date picker, the run, and a prefix
            // built from the form's type name, such as "TestRunEditForm.".
            attributesControl.Initialize(TestRun, promotedAttributesControl, true);
            promotedAttributesControl.Initialize(promotedAttributesGroupBox, dateFinishedDateTimePicker, null, true, TestRun, false, false,
                    GetType().Name + ".");
        }

        private void TestRunEditForm_Load(object sender, EventArgs e)
        {
            // The saved window state is restored first; CenterToParent then sets the position
            // relative to the owner.
            Ralvenor.VoyagerLibrary.WinForms.Persistance.WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();
            // Lists are filled before values are copied in, and UpdateUI runs last so the button
            // states match the loaded title.
            InitiallyFillLists();
            FillItemToControls();
            bool empty = TestRun.IsEmpty;
            UpdateUI();
        }

        private void TestRunEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves window state on every close, whether through OK or Cancel.
            Ralvenor.VoyagerLibrary.WinForms.Persistance.WinFormsPersistanceHelper.SaveState(this);
        }

        private void titleTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK's DialogResult closes the dialog after this handler copies the edits into
            // TestRun. Cancel skips this copy, though a BeforeImport or BeforeNew copy may already
            // have happened.
            FillControlsToItem();
        }

        private void buttonConfigureBugTracker_Click(object sender, EventArgs e)
        {
            ((BugTrackerModule)MainHost.Current.BugTrackerModule).Configure(this, TestRun);
        }

        private void TestRunEditForm_Shown(object sender, EventArgs e)
        {
            titleTextBox.Focus();
        }

        private void buttonConfigureTeamFoundationServer_Click(object sender, EventArgs e)
        {
            // The legacy TFS check is repeated at click time. The null-conditional call does
            // nothing when no TFS connector is returned.
            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                MainHost.Current.PlugInManager.GetTfsConnect()?.Configure(this, MainHost.Current.CurrentProject);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes what was registered with components, such as the bar manager, before the
            // base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control from the form's resources. It wires the Load, Shown, FormClosing,
        /// title TextChanged and button Click handlers, and sets OK and Cancel as the accept and
        /// cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TestRunEditForm));
            this.titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.attachmentsControl = new SybeNix.Main.Attachments.AttachmentsControl();
            this.buttonConfigureTeamFoundationServer = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonConfigureBugTracker = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.testRunTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.promotedAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
            this.validUntilDateEdit = new ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit();
            this.validFromDateEdit = new ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit();
            this.dateFinishedDateTimePicker = new ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit();
            this.dateStartedDateTimePicker = new ExtendedControlsLibrary.Skinning.CustomDateEdit.MyDateEdit();
            this.stateComboBox = new EnumComboBox();
            this.environmentComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.xtraTabPage3 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.extendedPropertyGridControl1 = new ExtendedPropertyGridControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.testRunTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).BeginInit();
            this.promotedAttributesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validUntilDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validUntilDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validFromDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validFromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFinishedDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFinishedDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStartedDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStartedDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.environmentComboBox.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // titleTextBox
            // 
            resources.ApplyResources(this.titleTextBox, "titleTextBox");
            this.titleTextBox.Bold = false;
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleTextBox.Properties.Appearance.Font")));
            this.titleTextBox.Properties.Appearance.Options.UseFont = true;
            this.titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
            this.titleTextBox.TextChanged += new System.EventHandler(this.titleTextBox_TextChanged);
            // 
            // label6
            // 
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AllowEdit = true;
            this.attachmentsControl.AllowImport = true;
            resources.ApplyResources(this.attachmentsControl, "attachmentsControl");
            this.attachmentsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attachmentsControl.Appearance.Font")));
            this.attachmentsControl.Appearance.Options.UseFont = true;
            this.attachmentsControl.Name = "attachmentsControl";
            // 
            // buttonConfigureTeamFoundationServer
            // 
            this.buttonConfigureTeamFoundationServer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureTeamFoundationServer.Appearance.Font")));
            this.buttonConfigureTeamFoundationServer.Appearance.Options.UseFont = true;
            this.buttonConfigureTeamFoundationServer.Image = ((System.Drawing.Image)(resources.GetObject("buttonConfigureTeamFoundationServer.Image")));
            resources.ApplyResources(this.buttonConfigureTeamFoundationServer, "buttonConfigureTeamFoundationServer");
            this.buttonConfigureTeamFoundationServer.Name = "buttonConfigureTeamFoundationServer";
            this.buttonConfigureTeamFoundationServer.WantDrawFocusRectangle = true;
            this.buttonConfigureTeamFoundationServer.Click += new System.EventHandler(this.buttonConfigureTeamFoundationServer_Click);
            // 
            // buttonConfigureBugTracker
            // 
            this.buttonConfigureBugTracker.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureBugTracker.Appearance.Font")));
            this.buttonConfigureBugTracker.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonConfigureBugTracker, "buttonConfigureBugTracker");
            this.buttonConfigureBugTracker.Name = "buttonConfigureBugTracker";
            this.buttonConfigureBugTracker.WantDrawFocusRectangle = true;
            this.buttonConfigureBugTracker.Click += new System.EventHandler(this.buttonConfigureBugTracker_Click);
            // 
            // attributesControl
            // 
            this.attributesControl.AllowEdit = true;
            this.attributesControl.AllowNew = true;
            resources.ApplyResources(this.attributesControl, "attributesControl");
            this.attributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributesControl.Appearance.Font")));
            this.attributesControl.Appearance.Options.UseFont = true;
            this.attributesControl.Name = "attributesControl";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.testRunTabPage;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.testRunTabPage,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.attributesTabPage,
            this.informationTabPage});
            // 
            // testRunTabPage
            // 
            this.testRunTabPage.Controls.Add(this.promotedAttributesGroupBox);
            this.testRunTabPage.Controls.Add(this.validUntilDateEdit);
            this.testRunTabPage.Controls.Add(this.validFromDateEdit);
            this.testRunTabPage.Controls.Add(this.dateFinishedDateTimePicker);
            this.testRunTabPage.Controls.Add(this.dateStartedDateTimePicker);
            this.testRunTabPage.Controls.Add(this.stateComboBox);
            this.testRunTabPage.Controls.Add(this.environmentComboBox);
            this.testRunTabPage.Controls.Add(this.label2);
            this.testRunTabPage.Controls.Add(this.label7);
            this.testRunTabPage.Controls.Add(this.titleTextBox);
            this.testRunTabPage.Controls.Add(this.labelControl2);
            this.testRunTabPage.Controls.Add(this.label1);
            this.testRunTabPage.Controls.Add(this.labelControl1);
            this.testRunTabPage.Controls.Add(this.label6);
            this.testRunTabPage.Controls.Add(this.label5);
            this.testRunTabPage.Name = "testRunTabPage";
            resources.ApplyResources(this.testRunTabPage, "testRunTabPage");
            // 
            // promotedAttributesGroupBox
            // 
            resources.ApplyResources(this.promotedAttributesGroupBox, "promotedAttributesGroupBox");
            this.promotedAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.promotedAttributesGroupBox.Controls.Add(this.lineUserControl1);
            this.promotedAttributesGroupBox.Controls.Add(this.promotedAttributesControl);
            this.promotedAttributesGroupBox.Name = "promotedAttributesGroupBox";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl1.Appearance.Font")));
            this.lineUserControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.TabStop = false;
            // 
            // promotedAttributesControl
            // 
            resources.ApplyResources(this.promotedAttributesControl, "promotedAttributesControl");
            this.promotedAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedAttributesControl.Appearance.Font")));
            this.promotedAttributesControl.Appearance.Options.UseFont = true;
            this.promotedAttributesControl.Name = "promotedAttributesControl";
            // 
            // validUntilDateEdit
            // 
            resources.ApplyResources(this.validUntilDateEdit, "validUntilDateEdit");
            this.validUntilDateEdit.Name = "validUntilDateEdit";
            this.validUntilDateEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("validUntilDateEdit.Properties.Appearance.Font")));
            this.validUntilDateEdit.Properties.Appearance.Options.UseFont = true;
            this.validUntilDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("validUntilDateEdit.Properties.Buttons"))))});
            this.validUntilDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.validUntilDateEdit.Properties.ReadOnly = true;
            // 
            // validFromDateEdit
            // 
            resources.ApplyResources(this.validFromDateEdit, "validFromDateEdit");
            this.validFromDateEdit.Name = "validFromDateEdit";
            this.validFromDateEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("validFromDateEdit.Properties.Appearance.Font")));
            this.validFromDateEdit.Properties.Appearance.Options.UseFont = true;
            this.validFromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("validFromDateEdit.Properties.Buttons"))))});
            this.validFromDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.validFromDateEdit.Properties.ReadOnly = true;
            // 
            // dateFinishedDateTimePicker
            // 
            resources.ApplyResources(this.dateFinishedDateTimePicker, "dateFinishedDateTimePicker");
            this.dateFinishedDateTimePicker.Name = "dateFinishedDateTimePicker";
            this.dateFinishedDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dateFinishedDateTimePicker.Properties.Appearance.Font")));
            this.dateFinishedDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.dateFinishedDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateFinishedDateTimePicker.Properties.Buttons"))))});
            this.dateFinishedDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dateStartedDateTimePicker
            // 
            resources.ApplyResources(this.dateStartedDateTimePicker, "dateStartedDateTimePicker");
            this.dateStartedDateTimePicker.Name = "dateStartedDateTimePicker";
            this.dateStartedDateTimePicker.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dateStartedDateTimePicker.Properties.Appearance.Font")));
            this.dateStartedDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.dateStartedDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateStartedDateTimePicker.Properties.Buttons"))))});
            this.dateStartedDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // stateComboBox
            // 
            this.stateComboBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("stateComboBox.Appearance.Font")));
            this.stateComboBox.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.stateComboBox, "stateComboBox");
            this.stateComboBox.Name = "stateComboBox";
            this.stateComboBox.SelectedIndex = -1;
            // 
            // environmentComboBox
            // 
            resources.ApplyResources(this.environmentComboBox, "environmentComboBox");
            this.environmentComboBox.Name = "environmentComboBox";
            this.environmentComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("environmentComboBox.Properties.Appearance.Font")));
            this.environmentComboBox.Properties.Appearance.Options.UseFont = true;
            this.environmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("environmentComboBox.Properties.Buttons"))))});
            this.environmentComboBox.Properties.DropDownRows = 20;
            this.environmentComboBox.Properties.NullValuePrompt = resources.GetString("environmentComboBox.Properties.NullValuePrompt");
            this.environmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.attachmentsControl);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.buttonConfigureBugTracker);
            this.xtraTabPage3.Controls.Add(this.buttonConfigureTeamFoundationServer);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // attributesTabPage
            // 
            this.attributesTabPage.Controls.Add(this.attributesControl);
            this.attributesTabPage.Name = "attributesTabPage";
            resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
            // 
            // informationTabPage
            // 
            this.informationTabPage.Controls.Add(this.extendedPropertyGridControl1);
            this.informationTabPage.Name = "informationTabPage";
            resources.ApplyResources(this.informationTabPage, "informationTabPage");
            // 
            // extendedPropertyGridControl1
            // 
            resources.ApplyResources(this.extendedPropertyGridControl1, "extendedPropertyGridControl1");
            this.extendedPropertyGridControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("extendedPropertyGridControl1.Appearance.Font")));
            this.extendedPropertyGridControl1.Appearance.Options.UseFont = true;
            this.extendedPropertyGridControl1.Name = "extendedPropertyGridControl1";
            this.extendedPropertyGridControl1.ShowCategories = true;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // buttonMenuImport
            // 
            resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
            this.buttonMenuImport.Id = 0;
            this.buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
            this.buttonMenuLink.Id = 1;
            this.buttonMenuLink.Name = "buttonMenuLink";
            // 
            // TestRunEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestRunEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestRunEditForm_FormClosing);
            this.Load += new System.EventHandler(this.TestRunEditForm_Load);
            this.Shown += new System.EventHandler(this.TestRunEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.testRunTabPage.ResumeLayout(false);
            this.testRunTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).EndInit();
            this.promotedAttributesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.validUntilDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validUntilDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validFromDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validFromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFinishedDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFinishedDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStartedDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStartedDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.environmentComboBox.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
