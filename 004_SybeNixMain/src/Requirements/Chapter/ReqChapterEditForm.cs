/*
 * A modal editor for a requirement chapter: it copies the chapter into the controls on load, keeps
 * editing rights in step with write access and the title, and on OK writes the controls back and
 * stores the chapter. The load path runs RestoreState, InitiallyFillLists, FillItemToControls and
 * then UpdateUI, and each of these reads ReqChapter, so the caller must set it before showing the
 * form. The attachment, permission, attribute and bug tracker controls call FillControlsToItem and
 * StoreIfEmpty before they add linked items. A review snapshot is taken at the end of
 * FillItemToControls and handed to the review helper after each store.
 */
using System;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Main.BugTracker;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Permissions;
using SybeNix.Main.Properties;
using SybeNix.Main.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.Sys;

namespace SybeNix.Main.Requirements.Chapter
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public partial class ReqChapterEditForm : ExtendedFormBase
    {
        /// <summary>
        /// Set by HandleBeforeStore at the end of FillItemToControls and passed to HandleAfterStore
        /// after every store in FillControlsToItem, so it stays null until FillItemToControls has
        /// run.
        /// </summary>
        ReviewBeforeStoreResult _beforeStoreResult;

        public ReqChapterEditForm()
        {
            InitializeComponent();

            // Event wiring and tab removal read the current project through MainHost, so they are
            // skipped in design mode.
            if (!DesignMode)
            {
                attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
                permissionsEditControl.BeforeAdd += permissionsEditControl_BeforeAdd;
                attributesControl.BeforeNew += attributesControl_BeforeNew;

                if (!MainHost.Current.CurrentProject.Settings.ReviewSettings.EnableReview)
                    testCaseEditTabControl.TabPages.Remove(reviewTabPage);

                // The bug tracker handlers are attached only when this check returns true, and
                // _hasBugTracker records that so FillItemToControls initializes the bug tracker
                // control only in that case.
                if (CheckHideBugTrackerOnlyTabPage(bugTrackerTabPage))
                {
                    bugTrackerItemsControl.BeforeNew += bugTrackerItemsControl_BeforeNew;
                    bugTrackerItemsControl.NeedUpdateItemCount += bugTrackerItemsControl_NeedUpdateItemCount;
                    bugTrackerItemsControl.NeedUpdateItem += bugTrackerItemsControl_NeedUpdateItem;
                    _hasBugTracker = true;
                }
            }
        }

        private readonly bool _hasBugTracker;

        /// <summary>
        /// Before a new bug tracker item is created, the edited values are written back and stored,
        /// so the item is added to a chapter that holds the current input.
        /// </summary>
        void bugTrackerItemsControl_BeforeNew(object sender, EventArgs e)
        {
            FillControlsToItem();
            ReqChapter.StoreIfEmpty();
        }

        /// <summary>
        /// Shows the item count in the tab caption through the BugTrackerCount format resource.
        /// </summary>
        void bugTrackerItemsControl_NeedUpdateItemCount(object sender, EventArgs e)
        {
            bugTrackerTabPage.Text = string.Format(Resources.BugTrackerCount,
                                                   bugTrackerItemsControl.BugTrackerItemCount);
        }

        void bugTrackerItemsControl_NeedUpdateItem(object sender, EventArgs e)
        {
            FillControlsToItem();
        }


        /// <summary>
        /// Only settable from outside; it must be assigned before Load, because every fill and
        /// update method dereferences it.
        /// </summary>
        public ReqChapter ReqChapter { private get; set; }

        void permissionsEditControl_BeforeAdd(object sender, EventArgs e)
        {
            FillControlsToItem();
            ReqChapter.StoreIfEmpty();
        }

        void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            FillControlsToItem();
            ReqChapter.StoreIfEmpty();
        }

        void attributesControl_BeforeNew(object sender, EventArgs e)
        {
            FillControlsToItem();
            ReqChapter.StoreIfEmpty();
        }


        public override void UpdateUI()
        {
            base.UpdateUI();

            // OK is enabled only with write access and a title that is non-empty after trimming; a
            // title of three spaces keeps it disabled.
            buttonOK.Enabled = ControlsAreWritable(ReqChapter) &&
                               titleTextBox.Text.Trim().Length > 0;

            // Chained assignment: all three flags take the value just computed for
            // buttonOK.Enabled, as do the review, permission and attribute flags below.
            attachmentsControl.AllowEdit = bugTrackerItemsControl.AllowEdit =
                                                                attachmentsControl.AllowImport
                                                                = buttonOK.Enabled;
            testCaseReviewControl.AllowEdit = buttonOK.Enabled;
            permissionsEditControl.AllowEdit = permissionsEditControl.AllowNew = buttonOK.Enabled;
            attributesControl.AllowEdit = attributesControl.AllowNew = buttonOK.Enabled;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            Project project = MainHost.Current.CurrentProject;


            // The permissions tab is removed when the current user may not edit this chapter's
            // permissions; the check below then decides whether its control is initialized.
            if (
                !new PermissionUserActionsController(project, project.Settings.CurrentUser)
                     .CanEditPermissions(ReqChapter))
            {
                testCaseEditTabControl.TabPages.Remove(permissionsTabPage);
            }

            if (CheckHidePermissionsTabPage(permissionsTabPage))
            {
                permissionsEditControl.Initialize(ReqChapter);
            }

            CheckHideAttributesTabPage(attributesTabPage);

            if (project.Settings.ReviewSettings.EnableReview)
            {
                testCaseReviewControl.Initialize(ReqChapter);
            }
            else
            {
                testCaseEditTabControl.TabPages.Remove(reviewTabPage);
            }

            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(ReqChapter, propertyGrid);
            }
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // If a ValidationException is thrown on this path, buttonOK_Click resets DialogResult
            // so the dialog stays open.
            promotedAttributesControl.ValidateControl();

            // Trimmed the same way as the check in UpdateUI, so leading or trailing spaces are
            // never stored.
            ReqChapter.Title = titleTextBox.Text.Trim();
            ReqChapter.DescriptionRaw = descriptionControl.GetRawText(ReqChapter.HtmlEditorInlineImagesFolderPath.FullName,
                                                                      true,
                                                                      true);
            // The review control is stored only when reviews are enabled, matching
            // InitiallyFillLists, which initializes it only in that case.
            if (MainHost.Current.CurrentProject.Settings.ReviewSettings.EnableReview)
                testCaseReviewControl.Store();
            promotedAttributesControl.Store();

            ReqChapter.Store();

            // Runs after ReqChapter.Store, comparing against the snapshot taken when the controls
            // were filled.
            ReviewStoreHelper.HandleAfterStore(ReqChapter, _beforeStoreResult);
        }


        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            bool allowEdit = ControlsAreWritable(ReqChapter);

            // Chained assignment: the bug tracker control, title box and OK button share one flag;
            // UpdateUI later recomputes buttonOK.Enabled with the title check added.
            bugTrackerItemsControl.Enabled = titleTextBox.Enabled = buttonOK.Enabled = allowEdit;

            titleTextBox.Text = ReqChapter.Title;
            descriptionControl.SetRawText(ReqChapter.DescriptionRaw,
                                          ReqChapter.HtmlEditorInlineImagesFolderPath.FullName,
                                          ReqChapter.GetHtmlEditorInlineImagesFolderUrl(
                                              MainHost.Current.WebServer.GetFolderGetBaseUrl()),
                                          true, true);

            attachmentsControl.Initialize(ReqChapter);
            attributesControl.Initialize(ReqChapter, promotedAttributesControl, true);

            if (_hasBugTracker)
            {
                bugTrackerItemsControl.Initialize(ReqChapter);
            }

            promotedAttributesControl.Initialize(promotedAttributesGroupBox,
                                                 titleTextBox,
                                                 panelControl1,
                                                 true,
                                                 ReqChapter,
                                                 false,
                                                 false,
                                                 GetType().Name + ".");

            // Taken last, once every control has been loaded from the chapter, so it reflects the
            // state before any edit.
            _beforeStoreResult = ReviewStoreHelper.HandleBeforeStore(ReqChapter);
        }

        void ReqChapterEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);

            CenterToParent();

            // Lists and tabs are prepared before values are copied in, and UpdateUI runs last so
            // the enabled states match the loaded title.
            InitiallyFillLists();
            FillItemToControls();

            UpdateUI();
        }


        void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // buttonOK carries DialogResult.OK, so resetting to None keeps the dialog open;
                // the exception is rethrown for handling further up.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        void titleTextBox_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        void ReqChapterEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window state that Load restores with RestoreState.
            WinFormsPersistanceHelper.SaveState(this);
        }

        void ReqChapterEditForm_Shown(object sender, EventArgs e)
        {
            titleTextBox.Focus();
        }
    }
}
