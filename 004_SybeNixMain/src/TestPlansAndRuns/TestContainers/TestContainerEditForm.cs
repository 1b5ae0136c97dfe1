/*
 * A modal WinForms dialog that edits one TestContainer. On Load it restores the saved window
 * state, fills lists that depend on the project, copies the container into the controls, then
 * refreshes which controls are enabled. On OK the control values are written back into the
 * container, and a ValidationException keeps the dialog open. Some tab pages are removed depending
 * on project settings and the current user's permissions. The attachment, permission and attribute
 * editors first push the pending edits into the container and call StoreIfEmpty on it before they
 * import, add or create anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomListBox;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using ZetaLongPaths;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Main.AppHost;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.Modules;
using SybeNix.Main.Permissions;
using SybeNix.Main.Properties;
using SybeNix.Main.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Sys;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;

namespace SybeNix.Main.TestPlansAndRuns.TestContainers
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Works by overriding the base form's hooks InitiallyFillLists, FillItemToControls,
    /// FillControlsToItem and UpdateUI, and calling them in a fixed order from its own Load and OK
    /// handlers.
    /// </summary>
    public class TestContainerEditForm : ExtendedFormBase
    {
        public TestContainerEditForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // In the designer the event hooks and the MainHost project lookups below are skipped,
            // so only the layout from InitializeComponent is built.
            if (!DesignMode)
            {
                // All three handlers run before a child editor changes anything, so the edits in
                // progress are copied into TestContainer first.
                attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
                permissionsEditControl.BeforeAdd += permissionsEditControl_BeforeAdd;
                attributesControl.BeforeNew += new EventHandler(attributesControl_BeforeNew);

                // The tab pages are removed in the constructor, before Load, so a hidden page is
                // never shown and never gets focus.
                if (!ExtendedUserControlBase.ShowPackages)
                {
                    testContainerEditTabControl.TabPages.Remove(packageTabPage);
                }


                if (!MainHost.Current.CurrentProject.Settings.AllowDisablingTestEnvironments)
                {
                    testContainerEditTabControl.TabPages.Remove(environmentsTabPage);
                }
            }
        }

        #region Vars

        /// <summary>
        /// Contained components
        /// </summary>
        private IContainer components;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyTextEdit titleTextBox;
        private MyLabelControl label2;
        private MySimpleButton buttonConfigureBugTracker;
        private ObjectPermissionsControl permissionsEditControl;
        private AttachmentsControl attachmentsControl;
        private Attributes.AttributesControl attributesControl;
        private MyPanelControl panel1;
        private MyCheckEdit isActiveCheckBox;

        #endregion

        #region TestContainer
        /// <summary>
        /// The getter is private and the setter public: callers must assign the container before
        /// the form loads, because the Load path reads it in every fill step.
        /// </summary>
        public TestContainer TestContainer { private get; set; }
        #endregion

        #region PackageChanged
        /// <summary>
        /// Set by FillControlsToItem to true when the OK path toggled IsPackage, for example from
        /// false to true; callers can read it after the dialog closes.
        /// </summary>
        internal bool PackageChanged { get; private set; }
        #endregion

        #region permissionsEditControl_BeforeAdd
        /// <summary>
        /// Writes the current control values and calls StoreIfEmpty before the permissions editor
        /// adds an entry, in the same way as the two handlers below.
        /// </summary>
        private void permissionsEditControl_BeforeAdd(object sender, EventArgs e)
        {
            FillControlsToItem();
            TestContainer.StoreIfEmpty();
        }
        #endregion

        #region attachmentsControl_BeforeImport
        private void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            FillControlsToItem();
            TestContainer.StoreIfEmpty();
        }
        #endregion

        #region attributesControl_BeforeNew
        private void attributesControl_BeforeNew(object sender, EventArgs e)
        {
            FillControlsToItem();
            TestContainer.StoreIfEmpty();
        }
        #endregion

        #region UpdateUI
        public override void UpdateUI()
        {
            base.UpdateUI();
            // A title of only blanks trims to length 0 and disables OK, as does a container that
            // ControlsAreWritable rejects.
            buttonOK.Enabled = ControlsAreWritable(TestContainer) && titleTextBox.Text.Trim().Length > 0;

            // The child editors follow the OK button, so a read-only container or an empty title
            // also locks attachments, permissions and attributes.
            attachmentsControl.AllowImport = attachmentsControl.AllowEdit = buttonOK.Enabled;
            permissionsEditControl.AllowNew = permissionsEditControl.AllowEdit = buttonOK.Enabled;

            attributesControl.AllowNew = attributesControl.AllowEdit = buttonOK.Enabled;

            // Column picking is tied to the display-optional-columns check box; with it unchecked
            // the list and all three list buttons are disabled.
            webColumnsDisplayCheckedListBox.Enabled = displayOptionalColumnsCheckEdit.Checked;

            buttonInvertWebColumns.Enabled = displayOptionalColumnsCheckEdit.Checked && webColumnsDisplayCheckedListBox.Items.Count > 0;
            // Example: with 3 items and 3 checked, Select All is disabled while Select None stays
            // enabled; with 0 checked the reverse holds.
            buttonSelectAllWebColumns.Enabled = displayOptionalColumnsCheckEdit.Checked && webColumnsDisplayCheckedListBox.Items.Count > 0 && webColumnsDisplayCheckedListBox.CheckedItems.Count < webColumnsDisplayCheckedListBox.Items.Count;
            buttonSelectNoWebColumns.Enabled = displayOptionalColumnsCheckEdit.Checked && webColumnsDisplayCheckedListBox.Items.Count > 0 && webColumnsDisplayCheckedListBox.CheckedItems.Count > 0;
            buttonInvertWebColumns.Enabled = displayOptionalColumnsCheckEdit.Checked && webColumnsDisplayCheckedListBox.Items.Count > 0;



            // The reset-image menu item is offered only while an image is displayed.
            buttonDefaultImage.Enabled = imageControl.Image != null;
        }
        #endregion

        #region InitiallyFillLists
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The cast to BugTrackerModule is reached only after the null and IsEnabled checks,
            // because && stops at the first false term.
            buttonConfigureBugTracker.Enabled = MainHost.Current.BugTrackerModule != null && MainHost.Current.BugTrackerModule.IsEnabled && ((BugTrackerModule)MainHost.Current.BugTrackerModule).IsConfigurable(TestContainer);

            // With legacy TFS settings turned off the button is hidden instead of disabled.
            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                var tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
                buttonConfigureTeamFoundationServer.Enabled = tfsConnect != null && tfsConnect.IsEnabled && tfsConnect.IsConfigurable(TestContainer);
            }
            else
            {
                buttonConfigureTeamFoundationServer.Visible = false;
            }

            Project project = MainHost.Current.CurrentProject;
            // Users who cannot edit permissions on this container lose the whole permissions tab.
            if (!new PermissionUserActionsController(project, project.Settings.CurrentUser).CanEditPermissions(TestContainer))
            {
                testContainerEditTabControl.TabPages.Remove(permissionsTabPage);
            }

            CheckHideBugTrackerTabPage(bugTrackerTabPage);
            // The permissions editor is initialized only when the helper keeps the tab, so a
            // removed tab never loads data.
            if (CheckHidePermissionsTabPage(permissionsTabPage))
            {
                permissionsEditControl.Initialize(TestContainer);
            }
            CheckHideAttributesTabPage(attributesTabPage);
            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(TestContainer, propertyGrid);
            }

            // The column list is filled from the project's default attribute style for test run
            // result items; with no such style the list stays empty and UpdateUI disables its
            // buttons.
            var attributeStyle = project.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(AttributeStyleFor.TestRunResultItem);
            if (attributeStyle != null)
            {
                foreach (var field in attributeStyle.ListDisplayableFields)
                {
                    // Items must exist before FillItemToControls calls SetChecks, which is why
                    // Load runs this method first.
                    webColumnsDisplayCheckedListBox.Items.Add(field.Name);
                }
            }


            if (!MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.AttributesEnabled)
            {
                attributeStylesPanel.Visible = false;
            }
        }
        #endregion InitiallyFillLists

        #region FillControlsToItem
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Promoted attributes are validated before any container property is overwritten.
            promotedAttributesControl.ValidateControl();


            // The old IsPackage value is kept so that PackageChanged can compare it with the new
            // one at the end.
            var oldPackage = TestContainer.IsPackage;
            // The name is stored trimmed, which matches the trimmed length check that enables OK.
            TestContainer.Name = titleTextBox.Text.Trim();
            TestContainer.IsActive = isActiveCheckBox.Checked;
            TestContainer.IsArchive = isArchiveCheckBox.Checked;
            TestContainer.IsPackage = isPackageCheckBox.Checked;
            TestContainer.EnableBatchFinishTestCases = enableBatchFinishTestCasesCheckEdit.Checked;
            TestContainer.EnableInlineFinishTestCases = enableInlineFinishCheckEdit.Checked;
            TestContainer.DisplayOptionalWebViewColumns = displayOptionalColumnsCheckEdit.Checked;
            // GetChecks converts the ticked column names into the container's list of web columns
            // to display.
            TestContainer.WebViewColumnsToDisplay = webColumnsDisplayCheckedListBox.GetChecks();

            TestContainer.DoParticipateInResultCumulation = doCumulateCheckEdit.Checked;
            TestContainer.Bold = boldCheckEdit.Checked;

            TestContainer.Image = imageControl.Image;
            // The description is saved as raw text, resolved against the container's inline-images
            // folder.
            TestContainer.DescriptionRaw = descriptionControl.GetRawText(TestContainer.HtmlEditorInlineImagesFolderPath.FullName, true, true);

            // Test environment choices are written by their own control, even when its tab page
            // was removed.
            allowedTestEnvironmentsUserControl.FillControlsToItem();

            PackageChanged = oldPackage != TestContainer.IsPackage;

            // Promoted attribute values are stored only after the container's own fields have been
            // updated.
            promotedAttributesControl.Store();
            TestContainer.DefaultAttributeStyleForChildElements = attributeStyleTestRunResultItemsControl.SelectedStyle;
        }
        #endregion FillControlsToItem

        #region FillItemToControls
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Writability is checked once and gates both the title box and the OK button; UpdateUI
            // later recomputes OK with the title rule as well.
            bool controlsWritable = ControlsAreWritable(TestContainer);
            titleTextBox.Enabled = buttonOK.Enabled = controlsWritable;

            titleTextBox.Text = TestContainer.Name;
            isActiveCheckBox.Checked = TestContainer.IsActive;
            isArchiveCheckBox.Checked = TestContainer.IsArchive;
            isPackageCheckBox.Checked = TestContainer.IsPackage;
            enableBatchFinishTestCasesCheckEdit.Checked = TestContainer.EnableBatchFinishTestCases;
            enableInlineFinishCheckEdit.Checked = TestContainer.EnableInlineFinishTestCases;
            displayOptionalColumnsCheckEdit.Checked = TestContainer.DisplayOptionalWebViewColumns;
            // Restores which of the columns added in InitiallyFillLists are checked.
            webColumnsDisplayCheckedListBox.SetChecks(TestContainer.WebViewColumnsToDisplay);

            doCumulateCheckEdit.Checked = TestContainer.DoParticipateInResultCumulation;
            boldCheckEdit.Checked = TestContainer.Bold;

            imageControl.Image = TestContainer.Image;
            // Inline images are loaded from the container's folder on disk, and the web server
            // base URL is used to build their URL for the editor.
            descriptionControl.SetRawText(TestContainer.DescriptionRaw, TestContainer.HtmlEditorInlineImagesFolderPath.FullName, TestContainer.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);

            attachmentsControl.Initialize(TestContainer);

            // The attributes editor receives promotedAttributesControl so that both show the same
            // attribute data.
            attributesControl.Initialize(TestContainer, promotedAttributesControl, true);

            allowedTestEnvironmentsUserControl.Initialize(TestContainer);


            // The type name plus "." is passed as a prefix string to the promoted attributes
            // control.
            promotedAttributesControl.Initialize(promotedAttributesGroupBox, titleTextBox, panelControl1, true, TestContainer, false, false, this.GetType().Name + ".");
            // Preselects the container's current default attribute style for child elements.
            attributeStyleTestRunResultItemsControl.Initialize(TestContainer, TestContainer.DefaultAttributeStyleForChildElements, true);
        }
        #endregion FillItemToControls


        private MyCheckEdit isArchiveCheckBox;
        private MySimpleButton buttonConfigureTeamFoundationServer;
        private MyXtraTabControl testContainerEditTabControl;
        private MyXtraTabPage testFolderTabPage;
        private MyXtraTabPage attachmentsTabPage;
        private MyXtraTabPage permissionsTabPage;
        private MyXtraTabPage bugTrackerTabPage;
        private MyXtraTabPage settingsTabPage;
        private MyXtraTabPage environmentsTabPage;
        private MyXtraTabPage attributesTabPage;
        private MyXtraTabPage informationTabPage;
        private ExtendedPropertyGridControl propertyGrid;
        private MyCheckEdit isPackageCheckBox;
        private MyCheckEdit enableBatchFinishTestCasesCheckEdit;
        private MyXtraTabPage packageTabPage;
        private MyCheckEdit enableInlineFinishCheckEdit;
        private MyCheckEdit displayOptionalColumnsCheckEdit;
        private MySimpleButton buttonSelectAllWebColumns;
        private MySimpleButton buttonInvertWebColumns;
        private MySimpleButton buttonSelectNoWebColumns;
        private MyCheckedListBoxControl webColumnsDisplayCheckedListBox;
        private MyPanelControl panelControl1;
        private MyLabelControl label3;
        private CombinedHtmlOrMarkdownEditorControl descriptionControl;
        private MyPanelControl promotedAttributesGroupBox;
        private LineUserControl lineUserControl1;
        private LineUserControl lineUserControl2;

        private PromotedAttributesControl promotedAttributesControl;
        private AllowedTestEnvironmentsUserControl allowedTestEnvironmentsUserControl;
        private MyPanelControl attributeStylesPanel;
        private MyLabelControl myLabelControl1;
        private AttributeStyleSelectControl attributeStyleTestRunResultItemsControl;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private MyCheckEdit boldCheckEdit;
        private MyCheckEdit doCumulateCheckEdit;
        private ImagePreviewUserControl imageControl;
        private MyLabelControl myLabelControl2;
        private PopupMenu textColorOptionsPopupMenu;
        private BarButtonItem buttonDefaultImage;
        private BarButtonItem buttonSelectImage;
        private MyDropDownButton buttonImageSelect;

        #region Dispose
        /// <summary>
        /// Releases all resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestContainerEditForm));
            this.titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.attachmentsControl = new SybeNix.Main.Attachments.AttachmentsControl();
            this.permissionsEditControl = new SybeNix.Main.Permissions.ObjectPermissionsControl();
            this.buttonConfigureTeamFoundationServer = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.isArchiveCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.isActiveCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonConfigureBugTracker = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.testContainerEditTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.testFolderTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            this.promotedAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.lineUserControl2 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
            this.attachmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.permissionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.bugTrackerTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.settingsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.imageControl = new SybeNix.Main.Helper.ImagePreviewUserControl();
            this.myLabelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.attributeStylesPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.attributeStyleTestRunResultItemsControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.doCumulateCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.boldCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.packageTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.buttonSelectAllWebColumns = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonInvertWebColumns = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectNoWebColumns = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.webColumnsDisplayCheckedListBox = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            this.isPackageCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.enableInlineFinishCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.displayOptionalColumnsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.enableBatchFinishTestCasesCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.environmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.allowedTestEnvironmentsUserControl = new SybeNix.Main.TestPlansAndRuns.TestEnvironments.AllowedTestEnvironmentsUserControl();
            this.attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.textColorOptionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.buttonDefaultImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSelectImage = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonImageSelect = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isArchiveCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testContainerEditTabControl)).BeginInit();
            this.testContainerEditTabControl.SuspendLayout();
            this.testFolderTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).BeginInit();
            this.promotedAttributesGroupBox.SuspendLayout();
            this.attachmentsTabPage.SuspendLayout();
            this.permissionsTabPage.SuspendLayout();
            this.bugTrackerTabPage.SuspendLayout();
            this.settingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributeStylesPanel)).BeginInit();
            this.attributeStylesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doCumulateCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boldCheckEdit.Properties)).BeginInit();
            this.packageTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webColumnsDisplayCheckedListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isPackageCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableInlineFinishCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayOptionalColumnsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableBatchFinishTestCasesCheckEdit.Properties)).BeginInit();
            this.environmentsTabPage.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorOptionsPopupMenu)).BeginInit();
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
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // isArchiveCheckBox
            // 
            resources.ApplyResources(this.isArchiveCheckBox, "isArchiveCheckBox");
            this.isArchiveCheckBox.Name = "isArchiveCheckBox";
            this.isArchiveCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isArchiveCheckBox.Properties.Appearance.Font")));
            this.isArchiveCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isArchiveCheckBox.Properties.AutoWidth = true;
            this.isArchiveCheckBox.Properties.Caption = resources.GetString("isArchiveCheckBox.Properties.Caption");
            // 
            // isActiveCheckBox
            // 
            resources.ApplyResources(this.isActiveCheckBox, "isActiveCheckBox");
            this.isActiveCheckBox.Name = "isActiveCheckBox";
            this.isActiveCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isActiveCheckBox.Properties.Appearance.Font")));
            this.isActiveCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isActiveCheckBox.Properties.AutoWidth = true;
            this.isActiveCheckBox.Properties.Caption = resources.GetString("isActiveCheckBox.Properties.Caption");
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
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.testContainerEditTabControl);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // testContainerEditTabControl
            // 
            this.testContainerEditTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("testContainerEditTabControl.AppearancePage.Header.Font")));
            this.testContainerEditTabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.testContainerEditTabControl, "testContainerEditTabControl");
            this.testContainerEditTabControl.Name = "testContainerEditTabControl";
            this.testContainerEditTabControl.SelectedTabPage = this.testFolderTabPage;
            this.testContainerEditTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.testFolderTabPage,
            this.attachmentsTabPage,
            this.permissionsTabPage,
            this.bugTrackerTabPage,
            this.settingsTabPage,
            this.packageTabPage,
            this.environmentsTabPage,
            this.attributesTabPage,
            this.informationTabPage});
            // 
            // testFolderTabPage
            // 
            this.testFolderTabPage.Controls.Add(this.panelControl1);
            this.testFolderTabPage.Controls.Add(this.promotedAttributesGroupBox);
            this.testFolderTabPage.Controls.Add(this.titleTextBox);
            this.testFolderTabPage.Controls.Add(this.label2);
            this.testFolderTabPage.Name = "testFolderTabPage";
            resources.ApplyResources(this.testFolderTabPage, "testFolderTabPage");
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.descriptionControl);
            this.panelControl1.Name = "panelControl1";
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
            // promotedAttributesGroupBox
            // 
            resources.ApplyResources(this.promotedAttributesGroupBox, "promotedAttributesGroupBox");
            this.promotedAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
            // attachmentsTabPage
            // 
            this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
            this.attachmentsTabPage.Name = "attachmentsTabPage";
            resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
            // 
            // permissionsTabPage
            // 
            this.permissionsTabPage.Controls.Add(this.permissionsEditControl);
            this.permissionsTabPage.Name = "permissionsTabPage";
            resources.ApplyResources(this.permissionsTabPage, "permissionsTabPage");
            // 
            // bugTrackerTabPage
            // 
            this.bugTrackerTabPage.Controls.Add(this.buttonConfigureBugTracker);
            this.bugTrackerTabPage.Controls.Add(this.buttonConfigureTeamFoundationServer);
            this.bugTrackerTabPage.Name = "bugTrackerTabPage";
            resources.ApplyResources(this.bugTrackerTabPage, "bugTrackerTabPage");
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.buttonImageSelect);
            this.settingsTabPage.Controls.Add(this.imageControl);
            this.settingsTabPage.Controls.Add(this.myLabelControl2);
            this.settingsTabPage.Controls.Add(this.attributeStylesPanel);
            this.settingsTabPage.Controls.Add(this.isActiveCheckBox);
            this.settingsTabPage.Controls.Add(this.doCumulateCheckEdit);
            this.settingsTabPage.Controls.Add(this.boldCheckEdit);
            this.settingsTabPage.Controls.Add(this.isArchiveCheckBox);
            this.settingsTabPage.Name = "settingsTabPage";
            resources.ApplyResources(this.settingsTabPage, "settingsTabPage");
            // 
            // imageControl
            // 
            this.imageControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageControl.Appearance.Font")));
            this.imageControl.Appearance.Options.UseFont = true;
            this.imageControl.Image = null;
            resources.ApplyResources(this.imageControl, "imageControl");
            this.imageControl.Name = "imageControl";
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.myLabelControl2, "myLabelControl2");
            this.myLabelControl2.Name = "myLabelControl2";
            // 
            // attributeStylesPanel
            // 
            resources.ApplyResources(this.attributeStylesPanel, "attributeStylesPanel");
            this.attributeStylesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.attributeStylesPanel.Controls.Add(this.myLabelControl1);
            this.attributeStylesPanel.Controls.Add(this.attributeStyleTestRunResultItemsControl);
            this.attributeStylesPanel.Name = "attributeStylesPanel";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.Options.UseFont = true;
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
            // doCumulateCheckEdit
            // 
            resources.ApplyResources(this.doCumulateCheckEdit, "doCumulateCheckEdit");
            this.doCumulateCheckEdit.Name = "doCumulateCheckEdit";
            this.doCumulateCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("doCumulateCheckEdit.Properties.Appearance.Font")));
            this.doCumulateCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.doCumulateCheckEdit.Properties.AutoWidth = true;
            this.doCumulateCheckEdit.Properties.Caption = resources.GetString("doCumulateCheckEdit.Properties.Caption");
            // 
            // boldCheckEdit
            // 
            resources.ApplyResources(this.boldCheckEdit, "boldCheckEdit");
            this.boldCheckEdit.Name = "boldCheckEdit";
            this.boldCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("boldCheckEdit.Properties.Appearance.Font")));
            this.boldCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.boldCheckEdit.Properties.AutoWidth = true;
            this.boldCheckEdit.Properties.Caption = resources.GetString("boldCheckEdit.Properties.Caption");
            // 
            // packageTabPage
            // 
            this.packageTabPage.Controls.Add(this.buttonSelectAllWebColumns);
            this.packageTabPage.Controls.Add(this.buttonInvertWebColumns);
            this.packageTabPage.Controls.Add(this.buttonSelectNoWebColumns);
            this.packageTabPage.Controls.Add(this.webColumnsDisplayCheckedListBox);
            this.packageTabPage.Controls.Add(this.isPackageCheckBox);
            this.packageTabPage.Controls.Add(this.enableInlineFinishCheckEdit);
            this.packageTabPage.Controls.Add(this.displayOptionalColumnsCheckEdit);
            this.packageTabPage.Controls.Add(this.enableBatchFinishTestCasesCheckEdit);
            this.packageTabPage.Name = "packageTabPage";
            resources.ApplyResources(this.packageTabPage, "packageTabPage");
            // 
            // buttonSelectAllWebColumns
            // 
            resources.ApplyResources(this.buttonSelectAllWebColumns, "buttonSelectAllWebColumns");
            this.buttonSelectAllWebColumns.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAllWebColumns.Appearance.Font")));
            this.buttonSelectAllWebColumns.Appearance.Options.UseFont = true;
            this.buttonSelectAllWebColumns.Name = "buttonSelectAllWebColumns";
            this.buttonSelectAllWebColumns.WantDrawFocusRectangle = true;
            this.buttonSelectAllWebColumns.Click += new System.EventHandler(this.buttonSelectAllWebColumns_Click);
            // 
            // buttonInvertWebColumns
            // 
            resources.ApplyResources(this.buttonInvertWebColumns, "buttonInvertWebColumns");
            this.buttonInvertWebColumns.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonInvertWebColumns.Appearance.Font")));
            this.buttonInvertWebColumns.Appearance.Options.UseFont = true;
            this.buttonInvertWebColumns.Name = "buttonInvertWebColumns";
            this.buttonInvertWebColumns.WantDrawFocusRectangle = true;
            this.buttonInvertWebColumns.Click += new System.EventHandler(this.buttonInvertWebColumns_Click);
            // 
            // buttonSelectNoWebColumns
            // 
            resources.ApplyResources(this.buttonSelectNoWebColumns, "buttonSelectNoWebColumns");
            this.buttonSelectNoWebColumns.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectNoWebColumns.Appearance.Font")));
            this.buttonSelectNoWebColumns.Appearance.Options.UseFont = true;
            this.buttonSelectNoWebColumns.Name = "buttonSelectNoWebColumns";
            this.buttonSelectNoWebColumns.WantDrawFocusRectangle = true;
            this.buttonSelectNoWebColumns.Click += new System.EventHandler(this.buttonSelectNoWebColumns_Click);
            // 
            // webColumnsDisplayCheckedListBox
            // 
            resources.ApplyResources(this.webColumnsDisplayCheckedListBox, "webColumnsDisplayCheckedListBox");
            this.webColumnsDisplayCheckedListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("webColumnsDisplayCheckedListBox.Appearance.Font")));
            this.webColumnsDisplayCheckedListBox.Appearance.Options.UseFont = true;
            this.webColumnsDisplayCheckedListBox.Name = "webColumnsDisplayCheckedListBox";
            // 
            // isPackageCheckBox
            // 
            resources.ApplyResources(this.isPackageCheckBox, "isPackageCheckBox");
            this.isPackageCheckBox.Name = "isPackageCheckBox";
            this.isPackageCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isPackageCheckBox.Properties.Appearance.Font")));
            this.isPackageCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isPackageCheckBox.Properties.AutoWidth = true;
            this.isPackageCheckBox.Properties.Caption = resources.GetString("isPackageCheckBox.Properties.Caption");
            // 
            // enableInlineFinishCheckEdit
            // 
            resources.ApplyResources(this.enableInlineFinishCheckEdit, "enableInlineFinishCheckEdit");
            this.enableInlineFinishCheckEdit.Name = "enableInlineFinishCheckEdit";
            this.enableInlineFinishCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("enableInlineFinishCheckEdit.Properties.Appearance.Font")));
            this.enableInlineFinishCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.enableInlineFinishCheckEdit.Properties.AutoWidth = true;
            this.enableInlineFinishCheckEdit.Properties.Caption = resources.GetString("enableInlineFinishCheckEdit.Properties.Caption");
            // 
            // displayOptionalColumnsCheckEdit
            // 
            resources.ApplyResources(this.displayOptionalColumnsCheckEdit, "displayOptionalColumnsCheckEdit");
            this.displayOptionalColumnsCheckEdit.Name = "displayOptionalColumnsCheckEdit";
            this.displayOptionalColumnsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("displayOptionalColumnsCheckEdit.Properties.Appearance.Font")));
            this.displayOptionalColumnsCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.displayOptionalColumnsCheckEdit.Properties.AutoWidth = true;
            this.displayOptionalColumnsCheckEdit.Properties.Caption = resources.GetString("displayOptionalColumnsCheckEdit.Properties.Caption");
            this.displayOptionalColumnsCheckEdit.CheckedChanged += new System.EventHandler(this.displayOptionalColumnsCheckEdit_CheckedChanged);
            // 
            // enableBatchFinishTestCasesCheckEdit
            // 
            resources.ApplyResources(this.enableBatchFinishTestCasesCheckEdit, "enableBatchFinishTestCasesCheckEdit");
            this.enableBatchFinishTestCasesCheckEdit.Name = "enableBatchFinishTestCasesCheckEdit";
            this.enableBatchFinishTestCasesCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("enableBatchFinishTestCasesCheckEdit.Properties.Appearance.Font")));
            this.enableBatchFinishTestCasesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.enableBatchFinishTestCasesCheckEdit.Properties.AutoWidth = true;
            this.enableBatchFinishTestCasesCheckEdit.Properties.Caption = resources.GetString("enableBatchFinishTestCasesCheckEdit.Properties.Caption");
            // 
            // environmentsTabPage
            // 
            this.environmentsTabPage.Controls.Add(this.allowedTestEnvironmentsUserControl);
            this.environmentsTabPage.Name = "environmentsTabPage";
            resources.ApplyResources(this.environmentsTabPage, "environmentsTabPage");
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
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonDefaultImage,
            this.buttonSelectImage});
            this.barManager.MaxItemId = 4;
            // 
            // textColorOptionsPopupMenu
            // 
            this.textColorOptionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDefaultImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectImage)});
            this.textColorOptionsPopupMenu.Manager = this.barManager;
            this.textColorOptionsPopupMenu.Name = "textColorOptionsPopupMenu";
            this.textColorOptionsPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.textColorOptionsPopupMenu_BeforePopup);
            // 
            // buttonDefaultImage
            // 
            resources.ApplyResources(this.buttonDefaultImage, "buttonDefaultImage");
            this.buttonDefaultImage.Id = 2;
            this.buttonDefaultImage.Name = "buttonDefaultImage";
            this.buttonDefaultImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDefaultImage_ItemClick);
            // 
            // buttonSelectImage
            // 
            resources.ApplyResources(this.buttonSelectImage, "buttonSelectImage");
            this.buttonSelectImage.Id = 3;
            this.buttonSelectImage.Name = "buttonSelectImage";
            this.buttonSelectImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSelectImage_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager;
            // 
            // buttonImageSelect
            // 
            this.buttonImageSelect.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonChartColorOptions.Appearance.Font")));
            this.buttonImageSelect.Appearance.Options.UseFont = true;
            this.buttonImageSelect.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonImageSelect.DropDownControl = this.textColorOptionsPopupMenu;
            this.buttonImageSelect.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageSelect.Image")));
            this.buttonImageSelect.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.buttonImageSelect, "buttonImageSelect");
            this.buttonImageSelect.Name = "buttonImageSelect";
            // 
            // TestContainerEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestContainerEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testContainerEditForm_FormClosing);
            this.Load += new System.EventHandler(this.testContainerEditForm_Load);
            this.Shown += new System.EventHandler(this.testContainerEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isArchiveCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.testContainerEditTabControl)).EndInit();
            this.testContainerEditTabControl.ResumeLayout(false);
            this.testFolderTabPage.ResumeLayout(false);
            this.testFolderTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).EndInit();
            this.promotedAttributesGroupBox.ResumeLayout(false);
            this.attachmentsTabPage.ResumeLayout(false);
            this.permissionsTabPage.ResumeLayout(false);
            this.bugTrackerTabPage.ResumeLayout(false);
            this.settingsTabPage.ResumeLayout(false);
            this.settingsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributeStylesPanel)).EndInit();
            this.attributeStylesPanel.ResumeLayout(false);
            this.attributeStylesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doCumulateCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boldCheckEdit.Properties)).EndInit();
            this.packageTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webColumnsDisplayCheckedListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isPackageCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableInlineFinishCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayOptionalColumnsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableBatchFinishTestCasesCheckEdit.Properties)).EndInit();
            this.environmentsTabPage.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorOptionsPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region testContainerEditForm_Load
        /// <summary>
        /// The order matters: lists first, so that SetChecks in FillItemToControls finds the column
        /// items, and UpdateUI last, so enablement reflects the loaded values.
        /// </summary>
        private void testContainerEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            // Centers on the parent after restoring the saved state, so the restored position does
            // not decide where the form opens.
            CenterToParent();

            InitiallyFillLists();

            FillItemToControls();
            UpdateUI();
        }
        #endregion testContainerEditForm_Load

        #region buttonOK_Click
        /// <summary>
        /// buttonOK has DialogResult OK, so the form would close on click unless this handler
        /// resets the result.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // Setting None keeps the dialog open, and the exception is rethrown so it
                // propagates out of the click handler.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }
        #endregion buttonOK_Click


        #region titleTextBox_TextChanged
        /// <summary>
        /// Each keystroke re-runs UpdateUI, so OK turns on and off as the title becomes blank or
        /// non-blank.
        /// </summary>
        private void titleTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }
        #endregion titleTextBox_TextChanged

        #region testContainerEditForm_FormClosing
        private void testContainerEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window state on every close, whether by OK or Cancel.
            WinFormsPersistanceHelper.SaveState(this);
        }
        #endregion testContainerEditForm_FormClosing

        #region buttonConfigureBugTracker_Click
        /// <summary>
        /// Opens the bug tracker configuration for this container; the button is enabled only after
        /// InitiallyFillLists checked that the module exists and is configurable.
        /// </summary>
        private void buttonConfigureBugTracker_Click(object sender, EventArgs e)
        {
            ((BugTrackerModule)MainHost.Current.BugTrackerModule).Configure(this, TestContainer);
        }
        #endregion buttonConfigureBugTracker_Click

        #region testContainerEditForm_Shown
        private void testContainerEditForm_Shown(object sender, EventArgs e)
        {
            titleTextBox.Focus();
        }
        #endregion

        #region buttonConfigureTeamFoundationServer_Click
        /// <summary>
        /// The legacy setting is checked again, and the TFS configuration dialog is opened for the
        /// whole current project, not only this container.
        /// </summary>
        private void buttonConfigureTeamFoundationServer_Click(object sender, EventArgs e)
        {
            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                var tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
                if (tfsConnect != null)
                {
                    tfsConnect.Configure(this, MainHost.Current.CurrentProject);
                }
            }
        }
        #endregion

        #region displayOptionalColumnsCheckEdit_CheckedChanged
        private void displayOptionalColumnsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs UpdateUI so that the column list and its buttons follow the check box.
            UpdateUI();
        }
        #endregion

        #region buttonSelectAllWebColumns_Click
        private void buttonSelectAllWebColumns_Click(object sender, EventArgs e)
        {
            // Sets every item's state directly, then calls UpdateUI to refresh the Select All and
            // Select None buttons.
            foreach (CheckedListBoxItem item in webColumnsDisplayCheckedListBox.Items)
            {
                item.CheckState = CheckState.Checked;
            }
            UpdateUI();
        }
        #endregion

        #region buttonSelectNoWebColumns_Click
        private void buttonSelectNoWebColumns_Click(object sender, EventArgs e)
        {
            // Clears every item and then refreshes the button states.
            foreach (CheckedListBoxItem item in webColumnsDisplayCheckedListBox.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }
            UpdateUI();
        }
        #endregion

        #region buttonInvertWebColumns_Click
        private void buttonInvertWebColumns_Click(object sender, EventArgs e)
        {
            // Flips each item, so 2 of 5 checked becomes 3 of 5 checked.
            foreach (CheckedListBoxItem item in webColumnsDisplayCheckedListBox.Items)
            {
                item.CheckState = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            }
            UpdateUI();
        }
        #endregion

        #region browseForImageFile
        /// <summary>
        /// Shows a PNG open-file dialog and returns the chosen file, or null when the dialog is
        /// cancelled. A file whose size is not 16 by 16 raises MessageBoxException. The last folder
        /// used is stored under a key ending in the bool's text, "True" or "False", so each flag
        /// value keeps its own folder.
        /// </summary>
        private FileInfo browseForImageFile(bool small)
        {
            var defaultInitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
            var initialDirectory = (string)PersistanceHelper.RestoreValue("TestResultEditForm.InitialDirectory." + small, defaultInitialDirectory);
            // A stored folder that is empty or no longer exists falls back to the user's Pictures
            // folder.
            if (string.IsNullOrEmpty(initialDirectory) || !Directory.Exists(initialDirectory))
            {
                initialDirectory = defaultInitialDirectory;
            }

            using (var fsd = new OpenFileDialog())
            {
                fsd.Filter = Resources.PngFiles + "|*.png";
                fsd.FilterIndex = 0;

                fsd.InitialDirectory = initialDirectory;
                fsd.CheckFileExists = true;

                if (fsd.ShowDialog(this) == DialogResult.OK)
                {
                    var dimensions = ImageHelper.GetImageDimensions(fsd.FileName);
                    // Example: a 32 by 32 PNG fails this check and the warning shows 32 and 32;
                    // the folder is then not saved.
                    if (dimensions != new Size(16, 16))
                    {
                        throw new MessageBoxException(this, string.Format(Resources.ImageDimensions16x16, dimensions.Width, dimensions.Height), MessageBoxIcon.Warning);
                    }

                    // The folder is remembered only for an accepted image, so the next browse
                    // starts there.
                    PersistanceHelper.SaveValue("TestResultEditForm.InitialDirectory." + small, Path.GetDirectoryName(fsd.FileName));
                    return new FileInfo(fsd.FileName);
                }

                return null;
            }
        }
        #endregion browseForImageFile


        #region buttonDefaultImage_ItemClick
        private void buttonDefaultImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passing null clears the preview; FillControlsToItem later writes that empty image to
            // the container.
            imageControl.DisplayImage(null);
        }
        #endregion buttonDefaultImage_ItemClick

        #region buttonSelectImage_ItemClick
        private void buttonSelectImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            var fileInfo = browseForImageFile(true);
            // Also requires the chosen file to still exist before it is displayed in the preview.
            if (fileInfo != null && ZlpSafeFileOperations.SafeFileExists(fileInfo.FullName))
            {
                imageControl.DisplayFile(fileInfo);
            }
        }
        #endregion buttonSelectImage_ItemClick

        #region textColorOptionsPopupMenu_BeforePopup
        private void textColorOptionsPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Calls the base PerformUpdateUI before the menu opens, so the enabled state of the
            // reset-image item can follow the image now shown.
            PerformUpdateUI(null);
        }
        #endregion textColorOptionsPopupMenu_BeforePopup
    }
}
