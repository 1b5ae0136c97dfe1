/*
 * Hosts the editor for one planned test case result item inside a wizard. The left side holds tabs
 * for the test case editor, attachments, bug tracker issues and information; the right side holds
 * an HTML preview. CoreLoad reloads the item, picks a quick or regular inner editor held in
 * _editControl, fills lists and then fields, and renders the preview. CoreStore pulls values back
 * through that inner editor, stores the item and notifies the bug tracker and editor. Most members
 * forward to _editControl through Notify calls, so CoreLoad must run first, and the splitter
 * position is saved per hosting form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using ExtendedControlsLibrary.Skinning.CustomSplitContainer;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.BugTracker;
using SybeNix.Main.UI.Helper;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.ExtendedControl;
using SybeNix.Main.UI.TestPlansAndRuns.PlannedTestCasesQuick.ForWizard;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.BusinessObjects;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.UI.TestPlansAndRuns.PlannedTestCases.ForWizard {
    /// <summary>
    /// Implements IRenderScopeContextProvider so that loadTestCasePage can pass this control to the
    /// template renderer as its scope, exposing the result item's variant as the selected object.
    /// </summary>
    public class PlannedTestCaseResultItemEditControl
        : ExtendedUserControlBase, IRenderScopeContextProvider {

        /// <summary>
        /// True while the saved splitter state is being restored in the Load handler, so that
        /// splitter moves caused by the restore are not written straight back to storage.
        /// </summary>
        private bool _ignoreSplitterMove = false;

        public PlannedTestCaseResultItemEditControl() {
            InitializeComponent();
            // Event wiring and the Host lookups below run only at runtime, not inside the
            // designer.
            if (this.DesignMode == false) {
                attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
                attachmentsControl.NeedUpdateAttachmentCount
                    += attachmentsControl_NeedUpdateAttachmentCount;
                attachmentsControl.AllowImport = true;
                attachmentsControl.AllowEdit = true;

                bugTrackerItemsControl.NeedUpdateItemCount
                    += bugTrackerItemsControl_NeedUpdateItemCount;
                bugTrackerItemsControl.NeedUpdateItem
                    += bugTrackerItemsControl_NeedUpdateItem;

                // Removes the information tab when the shared helper asks to hide it and the
                // current user is missing or has neither the TestManager nor the Tester role; the
                // cast expects the page's parent to be the tab control.
                if (ExtendedFormBase.CheckHideInformationTabPage(informationTabPage)) {
                    var user = Host.Current.CurrentProject.Settings.CurrentUser;
                    if (user == null || !UserManager.UserHasRole(user, UserRole.TestManager, UserRole.Tester)) {
                        ((MyXtraTabControl)informationTabPage.Parent).TabPages.Remove(informationTabPage);
                    }
                }
                testCaseHtmlControl.ShowBorder = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShowPreview {
            // The preview is the second panel, so showing the preview means that panel is not
            // collapsed.
            get { return plannedTestCaseResultItemSplitContainer.Panel2Collapsed == false; }
            set { plannedTestCaseResultItemSplitContainer.Panel2Collapsed = value == false; }
        }

        private bool _isReadOnly;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsReadOnly {
            get { return _isReadOnly; }
            set {
                // Acts only on a real change, then pushes the inverted flag to attachments and bug
                // tracker items and tells the inner editor; _editControl must already exist, which
                // CoreLoad ensures.
                if (_isReadOnly != value) {
                    _isReadOnly = value;
                    attachmentsControl.AllowEdit = value == false;
                    attachmentsControl.AllowImport = value == false;
                    _editControl.NotifyReadOnlyChanged();

                    bugTrackerItemsControl.AllowEdit = (value == false);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal MultipleBugTrackerItemControl BugTrackerItemsControl
        { get { return bugTrackerItemsControl; } }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool IsLockedByOther { get { return _lockedLabel != null; } }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Attachments.AttachmentsControl AttachmentsControl { get { return attachmentsControl; } }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal PlannedTestCaseResultItem PlannedTestCaseResultItem { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        object[] IRenderScopeContextProvider.SelectedObjectTypes {
            get {
                return new object[] {
                    TreeSelectionType.PlannedTestCaseResultItem
                };
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DBObjectBaseCollection IRenderScopeContextProvider.SelectedObjects {
            // Returns the result item's planned test case variant, not the result item itself, as
            // the single object the template renders.
            get {
                var result = new DBObjectBaseCollection();
                result.Add(this.PlannedTestCaseResultItem.PlannedTestCaseVariant);
                return result;
            }
        }

        /// <summary>
        /// Lets the first InitiallyFillLists call alone remove the bug tracker tab when the module
        /// is missing or disabled; it is set to true at the end of every call.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool EverSetBugTrackerVisibility { get; set; }

        /// <summary>
        /// Runs before an attachment import: current editor values are copied into the item, and an
        /// item that is still empty is stored first so the import has a stored item to belong to.
        /// </summary>
        void attachmentsControl_BeforeImport(object sender, EventArgs e) {
            fillControlsToItem();
            if (this.PlannedTestCaseResultItem.IsEmpty) {
                this.PlannedTestCaseResultItem.StoreIfEmpty();
            }
        }

        /// <summary>
        /// Tab caption is a resource format string filled with the current attachment count.
        /// </summary>
        void attachmentsControl_NeedUpdateAttachmentCount(object sender, EventArgs e) {
            this.attachmentsTabPage.Text = string.Format(
                Properties.Resources.SR_PlannedTestCaseResultItemEditControl_attachmentsControlNeedUpdateAttachmentCount_Attachments,
                attachmentsControl.AttachmentCount);
        }

        void bugTrackerItemsControl_NeedUpdateItemCount(object sender, EventArgs e) {
            this.bugTrackerTabPage.Text = string.Format(
                Properties.Resources.SR_PlannedTestCaseResultItemEditControl_BugTrackerTabPage_BugTrackerIssues,
                bugTrackerItemsControl.DisplayBugTrackerItemCount);
        }

        /// <summary>
        /// When the bug tracker control needs the item up to date, the values in the inner editor
        /// are copied into it.
        /// </summary>
        void bugTrackerItemsControl_NeedUpdateItem(object sender, EventArgs e) {
            this.fillControlsToItem();
        }

        /// <summary>
        /// The order matters. Caches are cleared and the item reloaded before it is assigned.
        /// ensureTestCaseControls reads the assigned item to choose the editor type. Lists are
        /// filled before fields, so tabs are removed and the bug tracker initialized before values
        /// load. Redraw is paused for the whole sequence.
        /// </summary>
        internal void CoreLoad(PlannedTestCaseResultItem plannedTestCaseResultItem) {
            using (new ControlRedrawPauser(this)) {
                plannedTestCaseResultItem.ClearRelatedDatabaseCaches();
                plannedTestCaseResultItem.Reload();
                PlannedTestCaseResultItem = plannedTestCaseResultItem;
                ensureTestCaseControls();
                InitiallyFillLists();
                FillItemToControls();
                _editControl.NotifyCoreLoad();
            }
        }

        /// <summary>
        /// The editor is created on first load and recreated only when the quick flag differs; for
        /// example, loading a quick item after a regular one removes the regular editor and adds a
        /// quick one.
        /// </summary>
        private void ensureTestCaseControls() {
            bool isQuick = PlannedTestCaseResultItem.PlannedTestCaseVariant.PlannedTestCase.IsQuick;
            if (_editControl == null) {
                addEditControl(isQuick);
            } else {
                if (isQuick != _editControl.IsQuick) {
                    removeEditControl();
                    addEditControl(isQuick);
                }
            }
        }

        private void removeEditControl() {
            // The editor is notified before it is taken off the tab page; addEditControl then
            // replaces the reference.
            _editControl.NotifyBeforeRemove();
            testCaseTabPage.Controls.Remove(_editControl.Self);
        }

        private void addEditControl(bool isQuick) {
            // Both editor kinds share the interface, and Self is the actual control placed on the
            // test case tab. NotifyCreated runs last, after docking and adding, and passes this
            // control as the owner.
            _editControl = isQuick ? new PlannedTestCaseResultItemCoreQuickEditControl() : (IPlannedTestCaseResultItemEditControl)new PlannedTestCaseResultItemCoreEditControl();
            _editControl.Self.Dock = DockStyle.Fill;
            testCaseTabPage.Controls.Add(_editControl.Self);
            _editControl.NotifyCreated(this);
        }

        private IPlannedTestCaseResultItemEditControl _editControl;
        private MyLabelControl _lockedLabel;

        /// <summary>
        /// On the first call, a label is created with the same bounds and anchors as the tab
        /// control and added to the same parent, and the tabs are hidden behind it. Later calls
        /// only replace the message text.
        /// </summary>
        internal void SetLockedByOther(string message) {
            if (_lockedLabel == null) {
                _lockedLabel = new MyLabelControl() {
                    Text = message,
                    Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right),
                    Left = this.mainTabControl.Left,
                    Top = this.mainTabControl.Top,
                    Width = this.mainTabControl.Width,
                    Height = this.mainTabControl.Height,
                    AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
                    Padding = new Padding(20),
                };
                _lockedLabel.Appearance.TextOptions.HAlignment=(DevExpress.Utils.HorzAlignment.Center);
                _lockedLabel.Appearance.TextOptions.VAlignment=(DevExpress.Utils.VertAlignment.Center);
                _lockedLabel.Appearance.TextOptions.WordWrap=(DevExpress.Utils.WordWrap.NoWrap);
                _lockedLabel.Appearance.Options.UseTextOptions = true;
                this.mainTabControl.Parent.Controls.Add(_lockedLabel);
                this.mainTabControl.Visible = false;
            } else {
                _lockedLabel.Text = message;
            }
        }

        /// <summary>
        /// Does nothing when no overlay exists; otherwise it removes and disposes the label and
        /// shows the tabs again.
        /// </summary>
        internal void SetUnlockedByOther() {
            if (_lockedLabel != null) {
                this.mainTabControl.Parent.Controls.Remove(_lockedLabel);
                _lockedLabel.Dispose();
                _lockedLabel = null;
                this.mainTabControl.Visible = true;
            }
        }

        internal void CoreStore() {
            // Logs the description before and after storing, so both the old and new values of one
            // store show up in the log.
            Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogInfo(string.Format("[WIZSTORE] About to store test result item with ID '{0}' and OLD description '{1}' for user '{2}'.", this.PlannedTestCaseResultItem.ID, this.PlannedTestCaseResultItem.Description, Host.Current.CurrentProject.Settings.CurrentUser.SamName));
            fillControlsToItem();
            this.PlannedTestCaseResultItem.Store();
            Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogInfo(string.Format("[WIZSTORE] Stored test result item with ID '{0}' and NEW description '{1}' for user '{2}'.", this.PlannedTestCaseResultItem.ID, this.PlannedTestCaseResultItem.Description, Host.Current.CurrentProject.Settings.CurrentUser.SamName));
            // Stored items go to the bug tracker control only under the same module condition that
            // FillItemToControls uses to load them.
            if (Host.Current.BugTrackerModule != null
                && Host.Current.BugTrackerModule.IsEnabled
                && Host.Current.BugTrackerModule.AllowMultipleBugsPerTestCase) {
                this.bugTrackerItemsControl.NotifyStored(this.PlannedTestCaseResultItem);
            }
            // The inner editor is told last, after the item and bug tracker items are stored.
            _editControl.NotifyStore();
        }

        public override void FillItemToControls() {
            base.FillItemToControls();
            // The inner editor fills its fields first, then attachments are bound to the item, bug
            // tracker items are loaded if enabled, and finally the preview is rendered from the
            // current item.
            _editControl.NotifyFillItemToControls();
            attachmentsControl.Initialize(PlannedTestCaseResultItem);

            // Like InitiallyFillLists, this check has a null guard on BugTrackerModule.
            if (Host.Current.BugTrackerModule != null
                && Host.Current.BugTrackerModule.IsEnabled
                && Host.Current.BugTrackerModule.AllowMultipleBugsPerTestCase) {
                this.bugTrackerItemsControl.NotifyLoaded(this.PlannedTestCaseResultItem);
            }

            this.loadTestCasePage();
        }

        public override void InitiallyFillLists() {
            base.InitiallyFillLists();
            _editControl.NotifyInitiallyFillLists();

            // A missing or disabled module removes the bug tracker tab only on the first call.
            if (!EverSetBugTrackerVisibility) {
                if (Host.Current.BugTrackerModule == null
                    || !Host.Current.BugTrackerModule.IsEnabled) {
                    mainTabControl.TabPages.Remove(bugTrackerTabPage);
                }
            }
            if (Host.Current.BugTrackerModule != null
                && Host.Current.BugTrackerModule.IsEnabled) {
                // An enabled module that allows only one bug per test case also removes the tab.
                // Otherwise the control is initialized and its edit state follows the read-only
                // flag.
                if (Host.Current.BugTrackerModule.AllowMultipleBugsPerTestCase) {
                    bugTrackerItemsControl.Initialize(PlannedTestCaseResultItem);
                    bugTrackerItemsControl.AllowEdit = (_isReadOnly == false);
                } else {
                    mainTabControl.TabPages.Remove(bugTrackerTabPage);
                }
            }
            EverSetBugTrackerVisibility = true;

            // Binding happens only if the constructor left the information tab in place.
            if (mainTabControl.TabPages.Contains(informationTabPage)) {
                ExtendedFormBase.BindInformationsToPropertyGrid(this.PlannedTestCaseResultItem, propertyGrid);
            }
        }

        private void fillControlsToItem() {
            _editControl.NotifyFillControlsToItem();
        }

        /// <summary>
        /// The wait cursor shows while the summary template is rendered with this control as scope.
        /// The HTML is written to a temp file named after the item ID, for example ID 42 gives
        /// "rtd-42.html", and the browser then opens that file.
        /// </summary>
        private void loadTestCasePage() {
            using (new WaitCursor(this)) {
                var inFile = Host
                    .Current
                    .MakeTemplateFilePath(@"plannedtestcase\compact-summary.html");
                string resultHtml =
                    RenderInterpreter.QuickRender(
                        inFile, this);
                var outFile = Host.Current.WriteTemplateTempFile(resultHtml,
                    string.Format("rtd-{0}.html", this.PlannedTestCaseResultItem.ID));
                testCaseHtmlControl.WebBrowser.SafeNavigateToFile(outFile.FullName);
            }
        }

        /// <summary>
        /// The hosting form's name plus a dot, so splitter state is kept separately for each form;
        /// it stays null when no form is found.
        /// </summary>
        private string _storagePrefix;

        private void plannedTestCaseResultItemEditControl_Load(object sender, EventArgs e) {
            if (this.DesignMode == false) {
                var formBase = FindForm();
                if (formBase != null) _storagePrefix = formBase.Name + ".";
                // The flag stays set only for the restore call, so the SplitterMoved events it
                // raises are ignored.
                _ignoreSplitterMove = true;
                ExtendedFormBase.RestoreState(plannedTestCaseResultItemSplitContainer,
                    new RestoreInformation {
                        AdditionalPrefix = _storagePrefix,
                        AllowSplitterPercentageRestore = false,
                    });
                _ignoreSplitterMove = false;
            }
        }

        /// <summary>
        /// Saves the splitter position only for moves at runtime outside a restore.
        /// </summary>
        private void plannedTestCaseResultItemSplitContainer_SplitterMoved(object sender, EventArgs e) {
            if (this.DesignMode == false) {
                if (_ignoreSplitterMove == false) {
                    saveSplitterPosition();
                }
            }
        }

        private void saveSplitterPosition() {
            ExtendedFormBase.SaveState(plannedTestCaseResultItemSplitContainer,
                new SaveInformation { AdditionalPrefix = _storagePrefix });
        }

        /// <summary>
        /// Empties the inner editor and blanks the preview; the loaded item reference is left
        /// unchanged.
        /// </summary>
        public void Clear() {
            _editControl.NotifyClear();
            testCaseHtmlControl.WebBrowser.SafeNavigateToBlankPage();
        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer component container when disposing from code, then defers to
            // the base class.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The fixed first panel holds the tab control with pages in the order
        /// test case, attachments, bug tracker and information. The second panel holds the HTML
        /// preview. The splitter and Load handlers are also wired here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseResultItemEditControl));
            this.plannedTestCaseResultItemSplitContainer = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.mainTabControl = new MyXtraTabControl();
            this.testCaseTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attachmentsTabPage = new MyXtraTabPage();
            this.attachmentsControl = new SybeNix.Main.UI.Attachments.AttachmentsControl();
            this.bugTrackerTabPage = new MyXtraTabPage();
            this.bugTrackerItemsControl = new MultipleBugTrackerItemControl();
            this.informationTabPage = new MyXtraTabPage();
            this.propertyGrid = new ExtendedPropertyGridControl();
            this.testCaseHtmlControl = new SybeNix.Main.UI.Helper.ExtendedWebBrowser.ExtendedWebBrowserUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseResultItemSplitContainer)).BeginInit();
            this.plannedTestCaseResultItemSplitContainer.Panel1.SuspendLayout();
            this.plannedTestCaseResultItemSplitContainer.Panel2.SuspendLayout();
            this.plannedTestCaseResultItemSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.attachmentsTabPage.SuspendLayout();
            this.bugTrackerTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // plannedTestCaseResultItemSplitContainer
            // 
            resources.ApplyResources(this.plannedTestCaseResultItemSplitContainer, "plannedTestCaseResultItemSplitContainer");
            this.plannedTestCaseResultItemSplitContainer.BackColor = Color.FromArgb(235, 236, 239);
            this.plannedTestCaseResultItemSplitContainer.FixedPanel = FixedPanel.Panel1;
            this.plannedTestCaseResultItemSplitContainer.Name = "plannedTestCaseResultItemSplitContainer";
            // 
            // plannedTestCaseResultItemSplitContainer.Panel1
            // 
            resources.ApplyResources(this.plannedTestCaseResultItemSplitContainer.Panel1, "plannedTestCaseResultItemSplitContainer.Panel1");
            this.plannedTestCaseResultItemSplitContainer.Panel1.Controls.Add(this.mainTabControl);
            // 
            // plannedTestCaseResultItemSplitContainer.Panel2
            // 
            resources.ApplyResources(this.plannedTestCaseResultItemSplitContainer.Panel2, "plannedTestCaseResultItemSplitContainer.Panel2");
            this.plannedTestCaseResultItemSplitContainer.Panel2.Controls.Add(this.testCaseHtmlControl);
            this.plannedTestCaseResultItemSplitContainer.SplitterMoved += new SplitterEventHandler(this.plannedTestCaseResultItemSplitContainer_SplitterMoved);
            // 
            // mainTabControl
            // 
            resources.ApplyResources(this.mainTabControl, "mainTabControl");
            this.mainTabControl.AppearancePage.Header.Font = ((Font)(resources.GetObject("mainTabControl.AppearancePage.Header.Font")));
            this.mainTabControl.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mainTabControl.AppearancePage.Header.GradientMode")));
            this.mainTabControl.AppearancePage.Header.Image = ((Image)(resources.GetObject("mainTabControl.AppearancePage.Header.Image")));
            this.mainTabControl.AppearancePage.Header.Options.UseFont = true;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.testCaseTabPage;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.testCaseTabPage,
                this.attachmentsTabPage,
                this.bugTrackerTabPage,
                this.informationTabPage});
            // 
            // testCaseTabPage
            // 
            resources.ApplyResources(this.testCaseTabPage, "testCaseTabPage");
            this.testCaseTabPage.Name = "testCaseTabPage";
            // 
            // attachmentsTabPage
            // 
            resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
            this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
            this.attachmentsTabPage.Name = "attachmentsTabPage";
            // 
            // attachmentsControl
            // 
            resources.ApplyResources(this.attachmentsControl, "attachmentsControl");
            this.attachmentsControl.AllowEdit = true;
            this.attachmentsControl.AllowImport = true;
            this.attachmentsControl.Appearance.Font = ((Font)(resources.GetObject("attachmentsControl.Appearance.Font")));
            this.attachmentsControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("attachmentsControl.Appearance.GradientMode")));
            this.attachmentsControl.Appearance.Image = ((Image)(resources.GetObject("attachmentsControl.Appearance.Image")));
            this.attachmentsControl.Appearance.Options.UseFont = true;
            this.attachmentsControl.Name = "attachmentsControl";
            // 
            // bugTrackerTabPage
            // 
            resources.ApplyResources(this.bugTrackerTabPage, "bugTrackerTabPage");
            this.bugTrackerTabPage.Controls.Add(this.bugTrackerItemsControl);
            this.bugTrackerTabPage.Name = "bugTrackerTabPage";
            // 
            // bugTrackerItemsControl
            // 
            resources.ApplyResources(this.bugTrackerItemsControl, "bugTrackerItemsControl");
            this.bugTrackerItemsControl.Appearance.Font = ((Font)(resources.GetObject("bugTrackerItemsControl.Appearance.Font")));
            this.bugTrackerItemsControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("bugTrackerItemsControl.Appearance.GradientMode")));
            this.bugTrackerItemsControl.Appearance.Image = ((Image)(resources.GetObject("bugTrackerItemsControl.Appearance.Image")));
            this.bugTrackerItemsControl.Appearance.Options.UseFont = true;
            this.bugTrackerItemsControl.Name = "bugTrackerItemsControl";
            // 
            // informationTabPage
            // 
            resources.ApplyResources(this.informationTabPage, "informationTabPage");
            this.informationTabPage.Controls.Add(this.propertyGrid);
            this.informationTabPage.Name = "informationTabPage";
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.Appearance.Font = ((Font)(resources.GetObject("propertyGrid.Appearance.Font")));
            this.propertyGrid.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("propertyGrid.Appearance.GradientMode")));
            this.propertyGrid.Appearance.Image = ((Image)(resources.GetObject("propertyGrid.Appearance.Image")));
            this.propertyGrid.Appearance.Options.UseFont = true;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.SelectedObjects = new object[0];
            // 
            // testCaseHtmlControl
            // 
            resources.ApplyResources(this.testCaseHtmlControl, "testCaseHtmlControl");
            this.testCaseHtmlControl.Appearance.Font = ((Font)(resources.GetObject("testCaseHtmlControl.Appearance.Font")));
            this.testCaseHtmlControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("testCaseHtmlControl.Appearance.GradientMode")));
            this.testCaseHtmlControl.Appearance.Image = ((Image)(resources.GetObject("testCaseHtmlControl.Appearance.Image")));
            this.testCaseHtmlControl.Appearance.Options.UseFont = true;
            this.testCaseHtmlControl.Name = "testCaseHtmlControl";
            // 
            // PlannedTestCaseResultItemEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((Font)(resources.GetObject("PlannedTestCaseResultItemEditControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PlannedTestCaseResultItemEditControl.Appearance.GradientMode")));
            this.Appearance.Image = ((Image)(resources.GetObject("PlannedTestCaseResultItemEditControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.plannedTestCaseResultItemSplitContainer);
            this.Name = "PlannedTestCaseResultItemEditControl";
            this.Load += new EventHandler(this.plannedTestCaseResultItemEditControl_Load);
            this.plannedTestCaseResultItemSplitContainer.Panel1.ResumeLayout(false);
            this.plannedTestCaseResultItemSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseResultItemSplitContainer)).EndInit();
            this.plannedTestCaseResultItemSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.attachmentsTabPage.ResumeLayout(false);
            this.bugTrackerTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created child controls; the constructor and methods above remove some tab pages
        /// at runtime but keep these references.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SybeNix.Main.UI.Helper.ExtendedWebBrowser.ExtendedWebBrowserUserControl testCaseHtmlControl;
        private SybeNix.Main.UI.Attachments.AttachmentsControl attachmentsControl;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl plannedTestCaseResultItemSplitContainer;
        private MyXtraTabControl mainTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testCaseTabPage;
        private MyXtraTabPage attachmentsTabPage;
        private MyXtraTabPage informationTabPage;
        private ExtendedPropertyGridControl propertyGrid;
        private MyXtraTabPage bugTrackerTabPage;
        private MultipleBugTrackerItemControl bugTrackerItemsControl;
    }
}
