/*
 * A modal dialog that edits one TestPlan: its title, its description, promoted and custom
 * attributes, attachments, permissions, allowed test environments, bug-tracker links and a default
 * attribute style for child elements. On Load, InitiallyFillLists first decides which tabs and
 * buttons exist, FillItemToControls then copies the plan into the controls, and UpdateUI sets what
 * may be edited. FillControlsToItem writes the controls back to the plan when OK is clicked. It
 * also runs before the attachments, attributes or permissions controls add a child entry, so the
 * plan is current and stored first. The plan object is shared by reference with every child
 * control through their Initialize calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Sys;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Modules;
using SybeNix.Main.Permissions;
using SybeNix.Main.TestPlansAndRuns.TestEnvironments;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using Ralvenor.VoyagerLibrary.Common.IO;

namespace SybeNix.Main.TestPlansAndRuns.TestPlans
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Form for editing a test plan.
    /// </summary>
    public class TestPlanEditForm : ExtendedFormBase
    {
        #region TestPlan

        /// <summary>
        /// TestPlan
        /// </summary>
        public TestPlan TestPlan { private get; set; }

        #endregion

        #region QueryTestPlanPermissions_BeforeAdd

        /// <summary>
        /// Runs before the permissions control adds an entry: it copies the pending edits onto the
        /// plan, then calls StoreIfEmpty on it.
        /// </summary>
        void permissionsEditControl_BeforeAdd(object sender, EventArgs e)
        {
            FillControlsToItem();
            TestPlan.StoreIfEmpty();
        }

        /// <summary>
        /// Same step as before adding a permission, triggered before a new attribute is created.
        /// </summary>
        private void attributesControl_BeforeNew(object sender, EventArgs e)
        {
            this.FillControlsToItem();
            this.TestPlan.StoreIfEmpty();
        }

        /// <summary>
        /// Same step as before adding a permission, triggered before an attachment import.
        /// </summary>
        void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            FillControlsToItem();
            TestPlan.StoreIfEmpty();
        }

        #endregion

        #region TestPlanEditForm

        public TestPlanEditForm()
        {
            InitializeComponent();
            // The handler hookups and the MainHost.Current lookup run only outside the designer.
            if (!DesignMode)
            {
                attachmentsControl.BeforeImport += new EventHandler(attachmentsControl_BeforeImport);
                attributesControl.BeforeNew += new EventHandler(attributesControl_BeforeNew);
                permissionsEditControl.BeforeAdd += new System.EventHandler(this.permissionsEditControl_BeforeAdd);

                var currentProjectSettings = MainHost.Current.CurrentProject.Settings;
                if (!currentProjectSettings.AllowDisablingTestEnvironments)
                {
                    // Without the project setting that allows disabling test environments, the
                    // allowed-environments tab is taken out for this form's lifetime.
                    xtraTabControl1.TabPages.Remove(xtraTabPage6);
                }
            }
        }

        #endregion

        #region UpdateUI

        public override void UpdateUI()
        {
            base.UpdateUI();

            // OK needs a writable plan and a title that is not blank after trimming. For example,
            // a title of "   " trims to length 0, so OK is disabled.
            this.buttonOK.Enabled = this.ControlsAreWritable(this.TestPlan) &&
                this.titleTextBox.Text.Trim().Length > 0;

            // Editing in the child controls follows the OK button, so a read-only plan or an empty
            // title also blocks adding attachments, attributes and permissions.
            this.attachmentsControl.AllowImport = this.attachmentsControl.AllowEdit = this.buttonOK.Enabled;
            this.attributesControl.AllowNew = this.attributesControl.AllowEdit = this.buttonOK.Enabled;
            this.permissionsEditControl.AllowNew = this.permissionsEditControl.AllowEdit = this.buttonOK.Enabled;
        }

        #endregion

        #region InitiallyFillLists

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            var bugTrackerModule = MainHost.Current.BugTrackerModule;
            // Enabled only when a bug tracker module exists, is switched on and reports this plan
            // as configurable.
            this.buttonConfigureBugTracker.Enabled =
                bugTrackerModule != null &&
                bugTrackerModule.IsEnabled &&
                bugTrackerModule.IsConfigurable(this.TestPlan);

            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                var tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
                this.buttonConfigureTeamFoundationServer.Enabled = tfsConnect != null && tfsConnect.IsEnabled && tfsConnect.IsConfigurable(this.TestPlan);
            }
            else
            {
                // With legacy TFS support off, the button is hidden rather than disabled; its
                // click handler checks the same flag again.
                this.buttonConfigureTeamFoundationServer.Visible = false;
            }

            Project project = MainHost.Current.CurrentProject;

            if (!new PermissionUserActionsController(project, project.Settings.CurrentUser).CanEditPermissions(this.TestPlan))
            {
                // Users who may not edit permissions lose the permissions tab before the check
                // below runs.
                this.xtraTabControl1.TabPages.Remove(this.permissionsTabPage);
            }
            // The permissions control is only initialized when this check returns true.
            if (CheckHidePermissionsTabPage(this.permissionsTabPage))
            {
                this.permissionsEditControl.Initialize(this.TestPlan);
            }
            CheckHideBugTrackerTabPage(this.xtraTabPage4);
            CheckHideAttributesTabPage(this.attributesTabPage);

            if (CheckHideInformationTabPage(this.informationTabPage))
            {
                BindInformationsToPropertyGrid(this.TestPlan, this.propertyGrid);
            }

            if (!MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.AttributesEnabled)
            {
                this.attributeStylesPanel.Visible = false;
            }
        }

        #endregion

        #region FillControlsToItem - Fill Item ToControls

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Runs before any value is copied, so the promoted attribute inputs are validated
            // before the plan changes.
            this.promotedAttributesControl.ValidateControl();

            this.TestPlan.Name = this.titleTextBox.Text;
            // The inline images folder path is passed so that images embedded in the description
            // are resolved against the plan's own folder.
            this.TestPlan.DescriptionRaw = this.descriptionControl.GetRawText(this.TestPlan.HtmlEditorInlineImagesFolderPath.FullName, true, true);

            this.allowedTestEnvironmentsUserControl.FillControlsToItem();

            // Promoted attributes are stored after the name and description are assigned.
            this.promotedAttributesControl.Store();

            ((IAttributeAware)this.TestPlan).DefaultAttributeStyleForChildElements = this.attributeStyleTestRunResultItemsControl.SelectedStyle;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Title and description are locked when the plan is not writable. Setting the title
            // text below raises TextChanged, which already calls UpdateUI.
            this.titleTextBox.Enabled = this.descriptionControl.Enabled = this.ControlsAreWritable(this.TestPlan);

            this.titleTextBox.Text = this.TestPlan.Name;
            // Inline images are read from the plan's folder on disk and shown through a URL built
            // from the web server's folder base URL.
            this.descriptionControl.SetRawText(this.TestPlan.DescriptionRaw,
                this.TestPlan.HtmlEditorInlineImagesFolderPath.FullName,
                this.TestPlan.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()),
                true, true);

            this.attachmentsControl.Initialize(this.TestPlan);
            // The attributes control is given the promoted attributes control here, before that
            // control is itself initialized below.
            this.attributesControl.Initialize(this.TestPlan, this.promotedAttributesControl, true);
            this.allowedTestEnvironmentsUserControl.Initialize(this.TestPlan);

            // The last argument is a key prefix built from the runtime type name; for this class
            // it is "TestPlanEditForm.".
            this.promotedAttributesControl.Initialize(this.promotedAttributesGroupBox, this.titleTextBox,
                this.panelControl1, true, this.TestPlan, false, false, this.GetType().Name + ".");

            // Starts from the plan's current default child style; FillControlsToItem writes the
            // selection back.
            this.attributeStyleTestRunResultItemsControl.Initialize(this.TestPlan, ((IAttributeAware)this.TestPlan).DefaultAttributeStyleForChildElements, true);
        }

        #endregion

        #region testPlanEditForm_Load

        private void testPlanEditForm_Load(object sender, EventArgs e)
        {
            // Restores saved window state; testPlanEditForm_FormClosing saves it again.
            WinFormsPersistanceHelper.RestoreState(this);
            this.CenterToParent();

            // Tabs are pruned and buttons enabled before the controls are filled, so the
            // permissions and information pages are set up only when they remain.
            this.InitiallyFillLists();
            this.FillItemToControls();

            // Runs last, once the title text is in place, so the OK state reflects the loaded
            // plan.
            this.UpdateUI();
        }

        #endregion

        #region Button OK

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // The OK button carries DialogResult.OK, which would close the dialog; resetting
                // it to None keeps the form open after a validation failure.
                this.DialogResult = DialogResult.None;
                // The exception is rethrown so that the caller's error handling can report it.
                throw;
            }
        }

        #endregion

        #region title, description

        private void titleTextBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        #endregion

        #region testPlanEditForm_FormClosing

        private void testPlanEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        #endregion

        #region buttonConfigureBugTracker_Click

        private void buttonConfigureBugTracker_Click(object sender, EventArgs e)
        {
            if (MainHost.Current.BugTrackerModule != null)
            {
                MainHost.Current.BugTrackerModule.Configure(this, this.TestPlan);
            }
        }

        #endregion

        private void testPlanEditForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is visible, so focus placed here reaches the title box.
            this.titleTextBox.Focus();
        }

        private void buttonConfigureTeamFoundationServer_Click(object sender, EventArgs e)
        {
            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                var tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
                // Null-conditional: with no TFS plug-in, the click does nothing.
                tfsConnect?.Configure(this, MainHost.Current.CurrentProject);
            }
        }

        private void buttonSyncTestCases_Click(object sender, EventArgs e)
        {
            SynchronizeTestCasesWizardForm.CheckShow(TestPlan, this);
        }

        private void buttonRecalcValues_Click(object sender, EventArgs e)
        {
            var data = new BackgroundWorkerLongProgressGuiParameters();
            // Runs on the progress worker and recalculates the plan's calculated values in
            // multithreaded mode.
            data.Worker = (sender2, args2) =>
            {
                // The sender is the worker itself. It is captured so the cancel callback can poll
                // CancellationPending.
                BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender2;
                // The Cancelable callback answers Abort once the user has asked to cancel, and
                // Nothing otherwise.
                new ProjectContextRecalculatorTestPlan(
                    MainHost.Current.CurrentProject,
                    new Cancelable(
                        (object userState) => bw.CancellationPending ? CancelMode.Abort : CancelMode.Nothing),
                    AsynchronousMode.MultiThreaded)
                        .RecalculateCalculatedValues(TestPlan);
            };

            // Lets the user cancel the recalculation from the progress UI.
            data.CancellationMode = ProgressCancellationMode.Cancelable;

            // Nothing runs inside the block; creating and disposing the progress GUI is the whole
            // operation, and the using block makes sure disposal happens.
            using (new BackgroundWorkerLongProgressGui(data))
            {
            }
        }

        #region Designer

        private IContainer components;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private CombinedHtmlOrMarkdownEditorControl descriptionControl;
        private MyTextEdit titleTextBox;
        private MyLabelControl label3;
        private MyLabelControl label2;
        private MySimpleButton buttonConfigureBugTracker;
        private ObjectPermissionsControl permissionsEditControl;
        private AttachmentsControl attachmentsControl;
        private AttributesControl attributesControl;
        private MyPanelControl panel1;
        private MySimpleButton buttonConfigureTeamFoundationServer;
        private MyXtraTabControl xtraTabControl1;
        /// <summary>
        /// First tab, holding the title, description and promoted attributes.
        /// </summary>
        private MyXtraTabPage xtraTabPage1;
        private MyXtraTabPage xtraTabPage2;
        private MyXtraTabPage permissionsTabPage;
        /// <summary>
        /// Tab with the bug tracker and TFS configuration buttons; CheckHideBugTrackerTabPage
        /// receives it.
        /// </summary>
        private MyXtraTabPage xtraTabPage4;
        /// <summary>
        /// Tab with the attribute styles panel and the recalculate and synchronize buttons.
        /// </summary>
        private MyXtraTabPage xtraTabPage5;
        /// <summary>
        /// Tab with the allowed test environments; the constructor may remove it.
        /// </summary>
        private MyXtraTabPage xtraTabPage6;
        private MyXtraTabPage attributesTabPage;
        private MyXtraTabPage informationTabPage;
        private ExtendedPropertyGridControl propertyGrid;
        private MyPanelControl promotedAttributesGroupBox;
        private LineUserControl lineUserControl1;
        private LineUserControl lineUserControl2;
        private PromotedAttributesControl promotedAttributesControl;
        private MyPanelControl panelControl1;
        private AllowedTestEnvironmentsUserControl allowedTestEnvironmentsUserControl;
        private MySimpleButton buttonRecalcValues;
        private MySimpleButton buttonSyncTestCases;
        private MyPanelControl attributeStylesPanel;
        private MyLabelControl myLabelControl1;
        private AttributeStyleSelectControl attributeStyleTestRunResultItemsControl;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the bar manager.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and tab order, sets buttonOK and buttonCancel as the Accept and
        /// Cancel buttons with their dialog results, and wires the Load, Shown and FormClosing
        /// handlers that drive the fill sequence.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPlanEditForm));
            this.descriptionControl = new CombinedHtmlOrMarkdownEditorControl();
            this.titleTextBox = new MyTextEdit();
            this.label3 = new MyLabelControl();
            this.label2 = new MyLabelControl();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.attachmentsControl = new AttachmentsControl();
            this.permissionsEditControl = new ObjectPermissionsControl();
            this.buttonConfigureTeamFoundationServer = new MySimpleButton();
            this.buttonConfigureBugTracker = new MySimpleButton();
            this.attributesControl = new AttributesControl();
            this.panel1 = new MyPanelControl();
            this.xtraTabControl1 = new MyXtraTabControl();
            this.xtraTabPage1 = new MyXtraTabPage();
            this.panelControl1 = new MyPanelControl();
            this.promotedAttributesGroupBox = new MyPanelControl();
            this.lineUserControl1 = new LineUserControl();
            this.lineUserControl2 = new LineUserControl();
            this.promotedAttributesControl = new PromotedAttributesControl();
            this.xtraTabPage2 = new MyXtraTabPage();
            this.permissionsTabPage = new MyXtraTabPage();
            this.xtraTabPage4 = new MyXtraTabPage();
            this.xtraTabPage5 = new MyXtraTabPage();
            this.attributeStylesPanel = new MyPanelControl();
            this.myLabelControl1 = new MyLabelControl();
            this.attributeStyleTestRunResultItemsControl = new AttributeStyleSelectControl();
            this.buttonRecalcValues = new MySimpleButton();
            this.buttonSyncTestCases = new MySimpleButton();
            this.xtraTabPage6 = new MyXtraTabPage();
            this.allowedTestEnvironmentsUserControl = new AllowedTestEnvironmentsUserControl();
            this.attributesTabPage = new MyXtraTabPage();
            this.informationTabPage = new MyXtraTabPage();
            this.propertyGrid = new ExtendedPropertyGridControl();
            this.barManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.buttonMenuImport = new BarButtonItem();
            this.buttonMenuLink = new BarButtonItem();
            ((ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.promotedAttributesGroupBox)).BeginInit();
            this.promotedAttributesGroupBox.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.permissionsTabPage.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            ((ISupportInitialize)(this.attributeStylesPanel)).BeginInit();
            this.attributeStylesPanel.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.descriptionControl.Name = "descriptionControl";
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
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AllowEdit = false;
            this.attachmentsControl.AllowImport = true;
            resources.ApplyResources(this.attachmentsControl, "attachmentsControl");
            this.attachmentsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attachmentsControl.Appearance.Font")));
            this.attachmentsControl.Appearance.Options.UseFont = true;
            this.attachmentsControl.Name = "attachmentsControl";
            // 
            // permissionsEditControl
            // 
            this.permissionsEditControl.AllowEdit = false;
            this.permissionsEditControl.AllowNew = false;
            resources.ApplyResources(this.permissionsEditControl, "permissionsEditControl");
            this.permissionsEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("permissionsEditControl.Appearance.Font")));
            this.permissionsEditControl.Appearance.Options.UseFont = true;
            this.permissionsEditControl.Name = "permissionsEditControl";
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
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.xtraTabControl1);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
                this.xtraTabPage1,
                this.xtraTabPage2,
                this.permissionsTabPage,
                this.xtraTabPage4,
                this.xtraTabPage5,
                this.xtraTabPage6,
                this.attributesTabPage,
                this.informationTabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Controls.Add(this.promotedAttributesGroupBox);
            this.xtraTabPage1.Controls.Add(this.titleTextBox);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.descriptionControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // promotedAttributesGroupBox
            // 
            resources.ApplyResources(this.promotedAttributesGroupBox, "promotedAttributesGroupBox");
            this.promotedAttributesGroupBox.BorderStyle = BorderStyles.NoBorder;
            this.promotedAttributesGroupBox.Controls.Add(this.lineUserControl1);
            this.promotedAttributesGroupBox.Controls.Add(this.lineUserControl2);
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
            // lineUserControl2
            // 
            this.lineUserControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl2.Appearance.Font")));
            this.lineUserControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
            this.lineUserControl2.Name = "lineUserControl2";
            this.lineUserControl2.TabStop = false;
            // 
            // promotedAttributesControl
            // 
            resources.ApplyResources(this.promotedAttributesControl, "promotedAttributesControl");
            this.promotedAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedAttributesControl.Appearance.Font")));
            this.promotedAttributesControl.Appearance.Options.UseFont = true;
            this.promotedAttributesControl.Name = "promotedAttributesControl";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.attachmentsControl);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // permissionsTabPage
            // 
            this.permissionsTabPage.Controls.Add(this.permissionsEditControl);
            this.permissionsTabPage.Name = "permissionsTabPage";
            resources.ApplyResources(this.permissionsTabPage, "permissionsTabPage");
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.buttonConfigureBugTracker);
            this.xtraTabPage4.Controls.Add(this.buttonConfigureTeamFoundationServer);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.attributeStylesPanel);
            this.xtraTabPage5.Controls.Add(this.buttonRecalcValues);
            this.xtraTabPage5.Controls.Add(this.buttonSyncTestCases);
            this.xtraTabPage5.Name = "xtraTabPage5";
            resources.ApplyResources(this.xtraTabPage5, "xtraTabPage5");
            // 
            // attributeStylesPanel
            // 
            resources.ApplyResources(this.attributeStylesPanel, "attributeStylesPanel");
            this.attributeStylesPanel.BorderStyle = BorderStyles.NoBorder;
            this.attributeStylesPanel.Controls.Add(this.myLabelControl1);
            this.attributeStylesPanel.Controls.Add(this.attributeStyleTestRunResultItemsControl);
            this.attributeStylesPanel.Name = "attributeStylesPanel";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // attributeStyleTestRunResultItemsControl
            // 
            resources.ApplyResources(this.attributeStyleTestRunResultItemsControl, "attributeStyleTestRunResultItemsControl");
            this.attributeStyleTestRunResultItemsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeStyleTestRunResultItemsControl.Appearance.Font")));
            this.attributeStyleTestRunResultItemsControl.Appearance.Options.UseFont = true;
            this.attributeStyleTestRunResultItemsControl.Name = "attributeStyleTestRunResultItemsControl";
            // 
            // buttonRecalcValues
            // 
            this.buttonRecalcValues.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRecalcValues.Appearance.Font")));
            this.buttonRecalcValues.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonRecalcValues, "buttonRecalcValues");
            this.buttonRecalcValues.Name = "buttonRecalcValues";
            this.buttonRecalcValues.WantDrawFocusRectangle = true;
            this.buttonRecalcValues.Click += new System.EventHandler(this.buttonRecalcValues_Click);
            // 
            // buttonSyncTestCases
            // 
            this.buttonSyncTestCases.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSyncTestCases.Appearance.Font")));
            this.buttonSyncTestCases.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonSyncTestCases, "buttonSyncTestCases");
            this.buttonSyncTestCases.Name = "buttonSyncTestCases";
            this.buttonSyncTestCases.WantDrawFocusRectangle = true;
            this.buttonSyncTestCases.Click += new System.EventHandler(this.buttonSyncTestCases_Click);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.allowedTestEnvironmentsUserControl);
            this.xtraTabPage6.Name = "xtraTabPage6";
            resources.ApplyResources(this.xtraTabPage6, "xtraTabPage6");
            // 
            // allowedTestEnvironmentsUserControl
            // 
            resources.ApplyResources(this.allowedTestEnvironmentsUserControl, "allowedTestEnvironmentsUserControl");
            this.allowedTestEnvironmentsUserControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("allowedTestEnvironmentsUserControl.Appearance.BackColor")));
            this.allowedTestEnvironmentsUserControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("allowedTestEnvironmentsUserControl.Appearance.Font")));
            this.allowedTestEnvironmentsUserControl.Appearance.Options.UseBackColor = true;
            this.allowedTestEnvironmentsUserControl.Appearance.Options.UseFont = true;
            this.allowedTestEnvironmentsUserControl.Name = "allowedTestEnvironmentsUserControl";
            // 
            // attributesTabPage
            // 
            this.attributesTabPage.Controls.Add(this.attributesControl);
            this.attributesTabPage.Name = "attributesTabPage";
            resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
            // 
            // informationTabPage
            // 
            this.informationTabPage.Controls.Add(this.propertyGrid);
            this.informationTabPage.Name = "informationTabPage";
            resources.ApplyResources(this.informationTabPage, "informationTabPage");
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid.Appearance.Font")));
            this.propertyGrid.Appearance.Options.UseFont = true;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.ShowCategories = true;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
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
            // TestPlanEditForm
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
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestPlanEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.testPlanEditForm_FormClosing);
            this.Load += new System.EventHandler(this.testPlanEditForm_Load);
            this.Shown += new System.EventHandler(this.testPlanEditForm_Shown);
            ((ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((ISupportInitialize)(this.promotedAttributesGroupBox)).EndInit();
            this.promotedAttributesGroupBox.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.permissionsTabPage.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            ((ISupportInitialize)(this.attributeStylesPanel)).EndInit();
            this.attributeStylesPanel.ResumeLayout(false);
            this.attributeStylesPanel.PerformLayout();
            this.xtraTabPage6.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
