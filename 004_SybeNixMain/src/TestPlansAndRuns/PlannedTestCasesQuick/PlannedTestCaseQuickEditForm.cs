/*
 * Implements a planned-test-case dialog that shows the parent path, title, estimated duration and
 * description, plus a raw grid for the case's variant data. On Load, window state is restored,
 * then InitiallyFillLists trims tabs and layout and initializes the grid, FillItemToControls
 * copies the item into the controls, and UpdateUI sets what is enabled. The OK button copies
 * control values back into the item before closing. Adding an attribute or importing an attachment
 * does the same copy first, then calls StoreIfEmpty on the item. Closing saves the form's state
 * and the tab control's state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.TestUnitsAndCases.TestCases;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick {
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Simplified PlannedTestCase dialog with a quick raw grid.
    /// </summary>
    public class PlannedTestCaseQuickEditForm : BasePlannedTestCaseEditForm {

        /// <summary>
        /// Created with the bar manager as its owner, and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private AttachmentsControl attachmentsControl;
        private AttributesControl attributesControl;
        private CombinedHtmlOrMarkdownEditorControl descriptionControl;
        private MyPanelControl panelControl1;
        private MyXtraTabControl plannedTestCaseEditTabControl;
        private MyXtraTabPage xtraTabPage1;
        private MyXtraTabPage moreInformationTabPage;
        private MyXtraTabPage attachmentsTabPage;
        private MyXtraTabPage attributesTabPage;
        private MyXtraTabPage informationTabPage;
        private ExtendedPropertyGridControl propertyGrid;
        private MyPanelControl testCaseGroupBox;
        private HourMinuteDurationControl estimatedDurationControl;
        private MyTextEdit titleTextBox;
        private MyTextEdit parentPathTextBox;
        private MyLabelControl estimatedDurationLabel;
        private MyLabelControl label2;
        private MyLabelControl label1;
        private MyPanelControl tasksGroupBox;
        /// <summary>
        /// Holds the planned test case's variant data; InitiallyFillLists initializes it, and the
        /// form's fill methods pass copying in both directions to it.
        /// </summary>
        private PlannedTestCaseQuickRawGridControl quickGridControl;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;

        /// <summary>
        /// The dialog itself reads the PlannedTestCase from the base class, so the caller has to
        /// set it before Load runs.
        /// </summary>
        public PlannedTestCaseQuickEditForm() {

            // This call is required by the designer.
            InitializeComponent();
            // The handlers are hooked only at run time, so the designer never triggers item
            // writes.
            if (!DesignMode) {
                this.attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
                this.attributesControl.BeforeNew += attributesControl_BeforeNew;
            }
        }

        /// <summary>
        /// Returns false for any object, so UpdateUI and FillItemToControls treat the fields, the
        /// attachments and the attributes as not writable.
        /// </summary>
        public override bool ControlsAreWritable(DBObjectBase obj) {
            return false;
        }

        /// <summary>
        /// Runs before a new attribute is added: the current control values go into the item first,
        /// then StoreIfEmpty is called on it.
        /// </summary>
        private void attributesControl_BeforeNew(object sender, EventArgs e) {
            FillControlsToItem();
            this.PlannedTestCase.StoreIfEmpty();
        }

        /// <summary>
        /// Does the same work as the attributes handler, but before an attachment import.
        /// </summary>
        private void attachmentsControl_BeforeImport(object sender, EventArgs e) {
            FillControlsToItem();
            this.PlannedTestCase.StoreIfEmpty();
        }

        public override void UpdateUI() {
            base.UpdateUI();
            // The title must contain non-whitespace: a title of "  " trims to length 0 and
            // disables OK.
            buttonOK.Enabled = !IsReadOnly
                            && ControlsAreWritable(PlannedTestCase)
                            && titleTextBox.Text.Trim().Length > 0;
            // Attachment and attribute editing follow the OK button's enabled state, so they can
            // never be more permissive than saving.
            attachmentsControl.AllowImport =
                attachmentsControl.AllowEdit =
                buttonOK.Enabled;
            attributesControl.AllowNew =
            attributesControl.AllowEdit =
                buttonOK.Enabled;
        }

        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();

            Project project = MainHost.Current.CurrentProject;

            // With the user's simple-dialog setting on, the description tab is removed and the
            // description is never shown.
            if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable) {
                plannedTestCaseEditTabControl.TabPages.Remove(moreInformationTabPage);
            }

            // The duration fields are first tied to the testing timer, and the advanced-fields
            // check below can hide them again.
            estimatedDurationLabel.Visible =
            estimatedDurationControl.Visible = project.Settings.UseTestingTimer;

            if (!project.Settings.ShowTestCaseAdvancedFields) {
                estimatedDurationLabel.Visible = false;
                estimatedDurationControl.Visible = false;

                // The gap freed by hiding the duration row is given to the tasks box: with Bottoms
                // of 80 and 50, d is 30, the upper box shrinks by 30, and the tasks box moves up
                // 30 and grows 30, so its bottom edge stays in place.
                int d = estimatedDurationControl.Bottom - titleTextBox.Bottom;

                testCaseGroupBox.Height -= d;

                tasksGroupBox.Top -= d;
                tasksGroupBox.Height += d;
            }

            // The grid is initialized here, before FillItemToControls fills it on Load.
            initializeQuick();
        }

        private void initializeQuick() {
            // Uses the requested variant when one is set, and falls back to the primary variant
            // otherwise.
            this.quickGridControl.Initialize(PlannedTestCase, this.VariantToSelect ?? PlannedTestCase.PrimaryVariant);
        }

        protected override void FillControlsToItem() {
            base.FillControlsToItem();

            // The description is read back as raw text, with the inline-images folder path passed
            // in.
            PlannedTestCase.DescriptionRaw = descriptionControl.GetRawText(PlannedTestCase.HtmlEditorInlineImagesFolderPath.FullName, true, true);

            // Grid values are written after the base and description values.
            fillControlsToQuick();
        }

        private void fillControlsToQuick() {
            this.quickGridControl.FillControlsToItem();
        }

        private void fillQuickToControls() {
            this.quickGridControl.FillItemToControls();
        }

        protected override void FillItemToControls() {
            base.FillItemToControls();

            Text = Text.Replace("{PlannedTestCaseTitle}", PlannedTestCase.Title);

            bool controlsAreWritable = true;

            if (PlannedTestCase != null) {
                controlsAreWritable = ControlsAreWritable(PlannedTestCase);
            }

            parentPathTextBox.Enabled =
            titleTextBox.Enabled =
            estimatedDurationControl.Enabled =
            descriptionControl.Enabled =
                controlsAreWritable;

            // Fills the fields from the item; the description also gets the web server's base URL
            // so that inline images can be resolved.
            if (PlannedTestCase != null) {
                parentPathTextBox.Text = PlannedTestCase.PlannedTestUnit.VisualPath;
                titleTextBox.Text = PlannedTestCase.TestCaseTitle;
                estimatedDurationControl.ValueTimeSpan = PlannedTestCase.TestCaseEstimatedDuration;
                descriptionControl.SetRawText(
                    PlannedTestCase.DescriptionRaw,
                    PlannedTestCase.HtmlEditorInlineImagesFolderPath.FullName,
                    PlannedTestCase.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()),
                    true,
                    true
                );
            }

            ExtendedFormBase.CheckHideAttributesTabPage(this.attributesTabPage);

            // The property grid is bound only when this check returns true.
            if (ExtendedFormBase.CheckHideInformationTabPage(this.informationTabPage)) {
                ExtendedFormBase.BindInformationsToPropertyGrid(PlannedTestCase, propertyGrid);
            }

            attachmentsControl.Initialize(PlannedTestCase);

            attributesControl.Initialize(PlannedTestCase, null, true);

            // The grid is filled last, after the attachment and attribute controls have been
            // initialized.
            fillQuickToControls();
        }

        private void PlannedTestCaseQuickEditForm_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                WinFormsPersistanceHelper.RestoreState(this);

                // Centering runs after the restored state is applied, so it decides the final
                // position.
                base.CenterToParent();

                // The lists and layout must be prepared before the item is copied into the
                // controls, and UpdateUI needs both.
                InitiallyFillLists();
                FillItemToControls();

                bool dummy = PlannedTestCase.IsEmpty;

                UpdateUI();
            }
        }

        private void PlannedTestCaseQuickEditForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Only the form state is restored on Load, but both the form state and the tab control
            // state are saved here.
            WinFormsPersistanceHelper.SaveState(this);
            WinFormsPersistanceHelper.SaveState(this.plannedTestCaseEditTabControl);
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            // The button's DialogResult is OK, so values are copied into the item before the
            // dialog closes.
            FillControlsToItem();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            // Closes without copying, so changes made in the controls are discarded.
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup: most sizes, positions and texts come from the resource file.
        /// The bar manager's two items have Ids 0 and 1, so MaxItemId is 2.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PlannedTestCaseQuickEditForm));
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.descriptionControl = new CombinedHtmlOrMarkdownEditorControl();
            this.attachmentsControl = new AttachmentsControl();
            this.attributesControl = new AttributesControl();
            this.panelControl1 = new MyPanelControl();
            this.plannedTestCaseEditTabControl = new MyXtraTabControl();
            this.xtraTabPage1 = new MyXtraTabPage();
            this.tasksGroupBox = new MyPanelControl();
            this.quickGridControl = new PlannedTestCaseQuickRawGridControl();
            this.testCaseGroupBox = new MyPanelControl();
            this.estimatedDurationControl = new HourMinuteDurationControl();
            this.titleTextBox = new MyTextEdit();
            this.parentPathTextBox = new MyTextEdit();
            this.estimatedDurationLabel = new MyLabelControl();
            this.label2 = new MyLabelControl();
            this.label1 = new MyLabelControl();
            this.moreInformationTabPage = new MyXtraTabPage();
            this.attachmentsTabPage = new MyXtraTabPage();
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
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.plannedTestCaseEditTabControl)).BeginInit();
            this.plannedTestCaseEditTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)(this.tasksGroupBox)).BeginInit();
            this.tasksGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.testCaseGroupBox)).BeginInit();
            this.testCaseGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.parentPathTextBox.Properties)).BeginInit();
            this.moreInformationTabPage.SuspendLayout();
            this.attachmentsTabPage.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.BackColor = SystemColors.ControlDark;
            this.descriptionControl.Name = "descriptionControl";
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AllowEdit = false;
            this.attachmentsControl.AllowImport = true;
            resources.ApplyResources(this.attachmentsControl, "attachmentsControl");
            this.attachmentsControl.Appearance.Font = ((Font)(resources.GetObject("attachmentsControl.Appearance.Font")));
            this.attachmentsControl.Appearance.Options.UseFont = true;
            this.attachmentsControl.Name = "attachmentsControl";
            // 
            // attributesControl
            // 
            this.attributesControl.AllowEdit = true;
            this.attributesControl.AllowNew = true;
            resources.ApplyResources(this.attributesControl, "attributesControl");
            this.attributesControl.Appearance.Font = ((Font)(resources.GetObject("attributesControl.Appearance.Font")));
            this.attributesControl.Appearance.Options.UseFont = true;
            this.attributesControl.Name = "attributesControl";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.plannedTestCaseEditTabControl);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // plannedTestCaseEditTabControl
            // 
            resources.ApplyResources(this.plannedTestCaseEditTabControl, "plannedTestCaseEditTabControl");
            this.plannedTestCaseEditTabControl.AppearancePage.Header.Font = ((Font)(resources.GetObject("plannedTestCaseEditTabControl.AppearancePage.Header.Font")));
            this.plannedTestCaseEditTabControl.AppearancePage.Header.Options.UseFont = true;
            this.plannedTestCaseEditTabControl.Name = "plannedTestCaseEditTabControl";
            this.plannedTestCaseEditTabControl.SelectedTabPage = this.xtraTabPage1;
            this.plannedTestCaseEditTabControl.TabPages.AddRange(new XtraTabPage[] {
                this.xtraTabPage1,
                this.moreInformationTabPage,
                this.attachmentsTabPage,
                this.attributesTabPage,
                this.informationTabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tasksGroupBox);
            this.xtraTabPage1.Controls.Add(this.testCaseGroupBox);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // tasksGroupBox
            // 
            resources.ApplyResources(this.tasksGroupBox, "tasksGroupBox");
            this.tasksGroupBox.BorderStyle = BorderStyles.NoBorder;
            this.tasksGroupBox.Controls.Add(this.quickGridControl);
            this.tasksGroupBox.Name = "tasksGroupBox";
            // 
            // quickGridControl
            // 
            this.quickGridControl.Appearance.BackColor = ((Color)(resources.GetObject("quickGridControl.Appearance.BackColor")));
            this.quickGridControl.Appearance.Font = ((Font)(resources.GetObject("quickGridControl.Appearance.Font")));
            this.quickGridControl.Appearance.Options.UseBackColor = true;
            this.quickGridControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.quickGridControl, "quickGridControl");
            this.quickGridControl.Name = "quickGridControl";
            // 
            // testCaseGroupBox
            // 
            resources.ApplyResources(this.testCaseGroupBox, "testCaseGroupBox");
            this.testCaseGroupBox.BorderStyle = BorderStyles.NoBorder;
            this.testCaseGroupBox.Controls.Add(this.estimatedDurationControl);
            this.testCaseGroupBox.Controls.Add(this.titleTextBox);
            this.testCaseGroupBox.Controls.Add(this.parentPathTextBox);
            this.testCaseGroupBox.Controls.Add(this.estimatedDurationLabel);
            this.testCaseGroupBox.Controls.Add(this.label2);
            this.testCaseGroupBox.Controls.Add(this.label1);
            this.testCaseGroupBox.Name = "testCaseGroupBox";
            // 
            // estimatedDurationControl
            // 
            this.estimatedDurationControl.Appearance.Font = ((Font)(resources.GetObject("estimatedDurationControl.Appearance.Font")));
            this.estimatedDurationControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.estimatedDurationControl, "estimatedDurationControl");
            this.estimatedDurationControl.Name = "estimatedDurationControl";
            this.estimatedDurationControl.ValueTimeSpan = TimeSpan.Parse("00:00:00");
            // 
            // titleTextBox
            // 
            resources.ApplyResources(this.titleTextBox, "titleTextBox");
            this.titleTextBox.Bold = false;
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("titleTextBox.Properties.Appearance.Font")));
            this.titleTextBox.Properties.Appearance.Options.UseFont = true;
            this.titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
            // 
            // parentPathTextBox
            // 
            resources.ApplyResources(this.parentPathTextBox, "parentPathTextBox");
            this.parentPathTextBox.Bold = false;
            this.parentPathTextBox.Name = "parentPathTextBox";
            this.parentPathTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("parentPathTextBox.Properties.Appearance.Font")));
            this.parentPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.parentPathTextBox.Properties.NullValuePrompt = resources.GetString("parentPathTextBox.Properties.NullValuePrompt");
            this.parentPathTextBox.Properties.ReadOnly = true;
            this.parentPathTextBox.TabStop = false;
            // 
            // estimatedDurationLabel
            // 
            this.estimatedDurationLabel.Appearance.Font = ((Font)(resources.GetObject("estimatedDurationLabel.Appearance.Font")));
            resources.ApplyResources(this.estimatedDurationLabel, "estimatedDurationLabel");
            this.estimatedDurationLabel.Name = "estimatedDurationLabel";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // moreInformationTabPage
            // 
            this.moreInformationTabPage.Controls.Add(this.descriptionControl);
            this.moreInformationTabPage.Name = "moreInformationTabPage";
            resources.ApplyResources(this.moreInformationTabPage, "moreInformationTabPage");
            // 
            // attachmentsTabPage
            // 
            this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
            this.attachmentsTabPage.Name = "attachmentsTabPage";
            resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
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
            this.propertyGrid.Appearance.Font = ((Font)(resources.GetObject("propertyGrid.Appearance.Font")));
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
            // PlannedTestCaseQuickEditForm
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
            this.MinimizeBox = false;
            this.Name = "PlannedTestCaseQuickEditForm";
            this.FormClosing += new FormClosingEventHandler(this.PlannedTestCaseQuickEditForm_FormClosing);
            this.Load += new EventHandler(this.PlannedTestCaseQuickEditForm_Load);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.plannedTestCaseEditTabControl)).EndInit();
            this.plannedTestCaseEditTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.tasksGroupBox)).EndInit();
            this.tasksGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.testCaseGroupBox)).EndInit();
            this.testCaseGroupBox.ResumeLayout(false);
            this.testCaseGroupBox.PerformLayout();
            ((ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.parentPathTextBox.Properties)).EndInit();
            this.moreInformationTabPage.ResumeLayout(false);
            this.attachmentsTabPage.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
