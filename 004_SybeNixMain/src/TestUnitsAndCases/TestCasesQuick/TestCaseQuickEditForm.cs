/*
 * Edits one test case in a dialog: title, description, estimated duration, tags, dependencies,
 * attachments, attributes, an optional review and a grid of quick entries for one variant. On load
 * the window state is restored, InitiallyFillLists sets up which tabs and fields show and primes
 * the grid, FillItemToControls copies the item into the controls, and UpdateUI gates editing. OK
 * runs FillControlsToItem, which writes the fields back, lets the grid and review control save,
 * and stores the test case. Attachment import and new attributes push the controls into the item
 * first and call StoreIfEmpty before the sub-control continues. Window state is saved when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.App;
using SybeNix.Runtime.Code.BusinessLogic.Requirements;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Tags;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.TestUnitsAndCases.TestCases;
using Ralvenor.VoyagerLibrary.Tools;
using DevExpress.XtraBars;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Main.TestUnitsAndCases.TestCasesQuick
{
    public partial class TestCaseQuickEditForm 
        : SybeNix.Main.TestUnitsAndCases.TestCases.Base.BaseTestCaseEditForm
    {
        public TestCaseQuickEditForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Every event handler needs to be attached only once
                attachmentsControl.BeforeImport += new EventHandler(attachmentsControl_BeforeImport);
                // Both handlers call FillControlsToItem, which can change the item before the
                // dialog is confirmed.
                attributesControl.BeforeNew += new EventHandler(attributesControl_BeforeNew);

                // The review tab is removed here at construction; InitiallyFillLists checks the
                // same setting again.
                if (!MainHost.Current.CurrentProject.Settings.ReviewSettings.EnableReview)
                {
                    testCaseEditTabControl.TabPages.Remove(this.reviewTabPage);
                }
            }
        }

        /// <summary>
        /// The attributes keep this constant override out of the designer, IntelliSense and
        /// generated code.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected override bool WantSetGlobalIcon
        {
            get { return false; }
        }

        /// <summary>
        /// The item gets the current control values and StoreIfEmpty is called before the import
        /// continues, so that work persists even if the dialog is later cancelled.
        /// </summary>
        private void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            this.FillControlsToItem();
            TestCase.StoreIfEmpty();
        }

        private void attributesControl_BeforeNew(object sender, EventArgs e)
        {
            this.FillControlsToItem();
            TestCase.StoreIfEmpty();
        }

        /// <summary>
        /// Both the form's IsReadOnly flag and the base rule must allow writing.
        /// </summary>
        public override bool ControlsAreWritable(DBObjectBase obj)
        {
            return !IsReadOnly && base.ControlsAreWritable(obj);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // A title of only spaces trims to length 0, so OK stays disabled; the same flag then
            // locks attachment, review and attribute editing.
            buttonOK.Enabled = ControlsAreWritable(TestCase) && titleTextBox.Text.Trim().Length > 0;

            attachmentsControl.AllowImport = attachmentsControl.AllowEdit = buttonOK.Enabled;
            testCaseReviewControl.AllowEdit = buttonOK.Enabled;

            attributesControl.AllowNew = attributesControl.AllowEdit = buttonOK.Enabled;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Keeps the resource caption as a template; updateTitle calls Replace on it, so this
            // must run before any title change reaches updateTitle.
            _initialTitle = this.Text;

            var project = MainHost.Current.CurrentProject;

            // The removed tab's tags and description editors still exist, so FillControlsToItem
            // keeps reading them.
            if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
            {
                testCaseEditTabControl.TabPages.Remove(this.moreSettingsTab);
            }

            // estimated duration picker

            estimatedDurationLabel.Visible = estimatedDurationControl.Visible = project.Settings.UseTestingTimer;

            // This branch hides both rows whatever the timer setting and reclaims their space:
            // with the title box ending at 60 and the duration control at 120, the group shrinks
            // by 60 and the tasks box moves up 60 and grows by 60.
            if (!project.Settings.ShowTestCaseAdvancedFields)
            {
                estimatedDurationLabel.Visible = false;
                estimatedDurationControl.Visible = false;

                dependsUponLabel.Visible = false;
                dependsUponControl.Visible = false;

                int height = estimatedDurationControl.Bottom - titleTextBox.Bottom;

                testCaseGroupBox.Height -= height;
                tasksGroupBox.Top -= height;
                tasksGroupBox.Height += height;
            }
            else if (!project.Settings.UseTestingTimer)
            {
                // move dependsUponLabel to left
                dependsUponLabel.Left = titleLabel.Left;
                // Only the duration row is hidden here, so the dependency row moves into the
                // title's column.
                dependsUponControl.Left = titleTextBox.Left;
            }

            ExtendedFormBase.CheckHideAttributesTabPage(attributesTabPage);

            if (project.Settings.ReviewSettings.EnableReview)
            {
                testCaseReviewControl.Initialize(TestCase);
            }
            else
            {
                testCaseEditTabControl.TabPages.Remove(reviewTabPage);
            }

            // The property grid is bound only when this check returns true.
            if (ExtendedFormBase.CheckHideInformationTabPage(informationTabPage))
            {
                ExtendedFormBase.BindInformationsToPropertyGrid(TestCase, extendedPropertyGridControl1);
            }

            initializeQuick();
        }

        private void initializeQuick()
        {
            // Falls back to the primary variant when no variant was requested.
            quickGridControl.Initialize(TestCase, VariantToSelect ?? TestCase.PrimaryVariant);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Main properties

            TestCase.Title = this.titleTextBox.Text;
            TestCase.DescriptionRaw = descriptionControl.GetRawText(TestCase.HtmlEditorInlineImagesFolderPath.FullName, true, true);
            TestCase.EstimatedDuration = estimatedDurationControl.ValueTimeSpan;

            // Tags

            TagHelper.SetTags(tagsTextEdit.Text.Trim(), TestCase);

            // The grid writes its edits before the test case is stored below.
            fillControlsToQuick();

            if (MainHost.Current.CurrentProject.Settings.ReviewSettings.EnableReview)
            {
                testCaseReviewControl.Store();
            }

            // Stores after the grid and, if enabled, the review control have written their state;
            // dependency IDs are assigned after this call.
            TestCase.Store(null);
            TestCase.DependsUponTestCaseIDs = dependsUponControl.DependentTestCaseIDs;
        }

        private void fillControlsToQuick()
        {
            quickGridControl.FillControlsToItem();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Every editor and OK share one writability result; UpdateUI later narrows OK by the
            // title check.
            titleTextBox.Enabled = testSuitTextBox.Enabled = descriptionControl.Enabled =
                estimatedDurationControl.Enabled = attachmentsControl.Enabled = attributesControl.Enabled =
                buttonOK.Enabled = tagsTextEdit.Enabled = ControlsAreWritable(TestCase);

            // This box is read-only and shows where the test case lives.
            testSuitTextBox.Text = TestCase.TestUnit.VisualPath;
            titleTextBox.Text = TestCase.Title;

            // Main properties

            descriptionControl.SetRawText(TestCase.DescriptionRaw, TestCase.HtmlEditorInlineImagesFolderPath.FullName, TestCase.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);
            estimatedDurationControl.ValueTimeSpan = TestCase.EstimatedDuration;

            // Quick
            fillQuickToControls();

            // Tags

            tagsTextEdit.Text = ((ITaggable)TestCase).Tags.GetUserReadable();

            // Attachments

            attachmentsControl.Initialize(TestCase);

            attributesControl.Initialize(TestCase, null, true);

            // Dependencies

            dependsUponControl.DependentTestCaseIDs = TestCase.DependsUponTestCaseIDs;
        }

        private void fillQuickToControls()
        {
            quickGridControl.FillItemToControls();
        }

        #region Form events

        private void testCaseQuickEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Restoring first and centering afterwards keeps the restored size but places the
                // form over its parent.
                WinFormsPersistanceHelper.RestoreState(this);

                // After restore state, to make it centered
                this.CenterToParent();

                // Lists and tab layout must be set up, including the caption template, before
                // values are loaded.
                InitiallyFillLists();
                FillItemToControls();

                // Called directly so the caption and UI are refreshed even when assigning the
                // title raised no TextChanged.
                titleTextBox_TextChanged(null, null);

                UpdateUI();
            }
        }

        private void testCaseQuickEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        #region Buttons / Menu

        /// <summary>
        /// DialogResult is OK from the designer; Cancel closes without writing back.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();

            this.Close();
        }

        #endregion

        private void titleTextBox_TextChanged(object sender, EventArgs e)
        {
            updateTitle();

            UpdateUI();
        }

        private void updateTitle()
        {
            string title = titleTextBox.Text.Trim();

            // An item with ID 42 titled "Login" becomes "42 – Login"; empty items never get the
            // prefix.
            if (!TestCase.IsEmpty && MainHost.Current.CurrentProject.Settings.ShowTestCaseIDs)
            {
                title = String.Format("{0} – {1}",
                    TestCase.ID,
                    title);
            }

            // The result replaces the {TestCaseTitle} placeholder in the caption template.
            this.Text = _initialTitle.Replace("{TestCaseTitle}", title);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Caption template captured in InitiallyFillLists.
        /// </summary>
        private string _initialTitle;

        private void testCaseQuickEditForm_Shown(object sender, EventArgs e)
        {
            // After the first-show message check, focus goes to the title so typing can start at
            // once.
            FirstShowItemsCountController.CheckShowMessage(MainHost.Current, this, ShowItem.Quicks);

            titleTextBox.Focus();
        }
    }
}
