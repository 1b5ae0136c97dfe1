/*
 * Shows a planned test case in a dialog and lets the user open the result item of its selected
 * variant. The Load handler drives the order: restore the window state, InitiallyFillLists hides
 * tabs and controls from project settings and sets up the variant selector, FillItemToControls
 * fills the test case and the selected variant's texts, then the split layout is restored and
 * UpdateUI sets the buttons. ControlsAreWritable returns false here, so the OK button and the
 * editing in the attachments, attributes and bug tracker controls stay off. The BeforeNew and
 * BeforeImport handlers of the child controls first copy the controls into PlannedTestCase and
 * call StoreIfEmpty. buttonEdit opens the variant's result item in its own dialog while holding a
 * lock on it.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Main.AppHost;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Runtime.Code.Sys;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using DevExpress.XtraEditors;
// ReSharper disable LocalizableElement

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases
{
    /// <summary>
    /// The planned test case edit form.
    /// </summary>
    public partial class PlannedTestCaseEditForm : BasePlannedTestCaseEditForm
    {
        /// <summary>
        /// True only when the constructor wired the bug tracker handlers; FillItemToControls reads
        /// it to decide whether to initialize bugTrackerItemsControl.
        /// </summary>
        private readonly bool _hasBugTracker;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlannedTestCaseEditForm"/> class.
        /// </summary>
        public PlannedTestCaseEditForm()
        {
            InitializeComponent();
            // In design mode no event handlers are attached and _hasBugTracker stays false.
            if (DesignMode) return;

            attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
            attributesControl.BeforeNew += attributesControl_BeforeNew;

            // When this check returns false, none of the three bug tracker handlers is subscribed
            // and _hasBugTracker stays false.
            if (!CheckHideBugTrackerOnlyTabPage(bugTrackerTabPage)) return;
            bugTrackerItemsControl.BeforeNew += bugTrackerItemsControl_BeforeNew;
            bugTrackerItemsControl.NeedUpdateItemCount += bugTrackerItemsControl_NeedUpdateItemCount;
            bugTrackerItemsControl.NeedUpdateItem += bugTrackerItemsControl_NeedUpdateItem;
            _hasBugTracker = true;
        }


        /// <summary>
        /// Before the bug tracker control creates a new entry, the current control values are
        /// written into PlannedTestCase and StoreIfEmpty is called on it; the attributes and
        /// attachments handlers below follow the same two steps.
        /// </summary>
        private void bugTrackerItemsControl_BeforeNew(object sender, EventArgs e)
        {
            FillControlsToItem();
            PlannedTestCase.StoreIfEmpty();
        }

        private void bugTrackerItemsControl_NeedUpdateItemCount(object sender, EventArgs e)
        {
            // The tab caption is built from a resource format string and the control's current
            // BugTrackerItemCount.
            bugTrackerTabPage.Text = string.Format(Properties.Resources.BugTrackerCount,
                                                   bugTrackerItemsControl.BugTrackerItemCount);
        }

        private void bugTrackerItemsControl_NeedUpdateItem(object sender, EventArgs e)
        {
            // Unlike BeforeNew, this only copies the control values into the item and stores
            // nothing.
            FillControlsToItem();
        }

        /// <summary>
        /// Checks if the changes can be saved to the item.
        /// </summary>
        /// <remarks>
        /// The testcases are readonly, so we always return false.
        /// </remarks>
        /// <param name="obj">The obj.</param>
        public override bool ControlsAreWritable(DBObjectBase obj)
        {
            // TestCases are readonly, so we always return false.
            return false;
        }

        /// <summary>
        /// Handles the BeforeNew event of the attributesControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void attributesControl_BeforeNew(object sender, EventArgs e)
        {
            // Same two steps as for the bug tracker: copy the controls into the item, then
            // StoreIfEmpty.
            FillControlsToItem();
            PlannedTestCase.StoreIfEmpty();
        }

        /// <summary>
        /// Handles the BeforeImport event of the attachmentsControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            // Runs before an attachment import, with the same copy-then-StoreIfEmpty order.
            FillControlsToItem();
            PlannedTestCase.StoreIfEmpty();
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        public override void UpdateUI()
        {
            // OK needs the form not read-only, writable controls and a title that is not blank
            // after trimming; a title of "   " trims to length 0 and disables it.
            base.UpdateUI();

            // Update buttons
            buttonOK.Enabled = !IsReadOnly && ControlsAreWritable(PlannedTestCase) && titleTextBox.Text.Trim().Length > 0;
            // The null-conditional makes a missing selection disable Edit as well; it is enabled
            // only for a selected variant that has a ResultItem.
            buttonEdit.Enabled = (variantsSelectControl.SelectedPlannedTestCaseVariant?.ResultItem != null);

            // Update "Attachments" and "Attributes" controls
            attachmentsControl.AllowEdit =
                bugTrackerItemsControl.AllowEdit = buttonOK.Enabled;
            // All editing permissions follow buttonOK.Enabled; since ControlsAreWritable here
            // returns false, OK is disabled and so attachments, attributes and bug tracker entries
            // cannot be edited, added or imported.
            attachmentsControl.AllowImport = attributesControl.AllowEdit = attributesControl.AllowNew = buttonOK.Enabled;
            // if edit is possible then import should also be possible
        }

        /// <summary>
        /// Initially fill the dropdown-lists.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            var project = MainHost.Current.CurrentProject;

            // With simple dialogs the tab holding descriptionControl is removed completely, not
            // just hidden.
            if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
                plannedTestCaseEditTabControl.TabPages.Remove(moreInformationTabPage);

            // Without test variants the selector, the variant attribute group and the info icon
            // are hidden, and the split container takes over the freed space.
            if (!project.Settings.UseTestVariants)
            {
                variantsSelectControl.Visible = false;
                promotedVariantAttributesGroupBox.Visible = false;
                variantsInfoPictureBox.Visible = false;

                // Fix up the positioning of the control
                var offset = rtcSplitContainer1.Top - variantsSelectControl.Top;
                // The split container moves up to the selector's old top and grows by the same
                // amount, so its bottom edge stays put; for example top 200 and selector top 150
                // give offset 50, so the new top is 150 and the height grows by 50.
                rtcSplitContainer1.Top = rtcSplitContainer1.Top - offset;
                rtcSplitContainer1.Height = rtcSplitContainer1.Height + offset;
            }

            // Visibility first follows UseTestingTimer; the block below can still hide both
            // controls when advanced fields are off.
            estimatedDurationLabel.Visible = estimatedDurationControl.Visible = project.Settings.UseTestingTimer;

            if (!project.Settings.ShowTestCaseAdvancedFields)
            {
                estimatedDurationLabel.Visible = false;
                estimatedDurationControl.Visible = false;

                // The offset is the vertical space from the title's bottom edge to the duration
                // control's bottom edge; the test case group shrinks by it, the two groups below
                // move up by it, and the tasks group grows by it so its bottom edge stays put.
                int offset = estimatedDurationControl.Bottom - titleTextBox.Bottom;
                testCaseGroupBox.Height = testCaseGroupBox.Height - offset;
                promotedAttributesGroupBox.Top = promotedAttributesGroupBox.Top - offset;
                tasksGroupBox.Top = tasksGroupBox.Top - offset;
                tasksGroupBox.Height = tasksGroupBox.Height + offset;
            }

            // Must run before FillItemToControls, which reads the selection through
            // fillVariantToControls; Load calls the two methods in that order.
            variantsSelectControl.Initialize(PlannedTestCase, VariantToSelect);
        }

        /// <summary>
        /// Read all data from controls.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Validation of the promoted attributes, and of the variant ones when variants are
            // used, runs before anything is written, so an exception here leaves DescriptionRaw
            // and both Store calls unreached.
            promotedAttributesControl.ValidateControl();

            var project = MainHost.Current.CurrentProject;
            if (project.Settings.UseTestVariants)
            {
                promotedVariantAttributesControl.ValidateControl();
            }

            // The editor's raw text is read with the test case's inline image folder path.
            PlannedTestCase.DescriptionRaw = descriptionControl.GetRawText(PlannedTestCase.HtmlEditorInlineImagesFolderPath.FullName, true, true);
            promotedAttributesControl.Store();

            // Variant attributes are stored only under the same UseTestVariants condition as their
            // validation.
            if (project.Settings.UseTestVariants)
            {
                promotedVariantAttributesControl.Store();
            }
        }

        /// <summary>
        /// Write all data to the controls
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Replaces the "{PlannedTestCaseTitle}" placeholder in the window caption with the
            // test case title.
            Text = Text.Replace("{PlannedTestCaseTitle}", PlannedTestCase.Title);

            // Determine, if we can edit the testcases.
            // (open plan is readonly)
            bool isWritable = true;
            // isWritable starts true and is replaced by ControlsAreWritable when a test case is
            // set, which here gives false and disables the controls below.
            if (PlannedTestCase != null)
                isWritable = ControlsAreWritable(PlannedTestCase);

            // The chained assignment gives all seven controls the same Enabled value.
            parentPathTextBox.Enabled = titleTextBox.Enabled = estimatedDurationControl.Enabled =
                            descriptionControl.Enabled = bugTrackerItemsControl.Enabled =
                                testStepsDescriptionTextBox.Enabled = expectedResultsDescriptionTextBox.Enabled = isWritable;

            if (PlannedTestCase != null)
            {
                parentPathTextBox.Text = PlannedTestCase.PlannedTestUnit.VisualPath;
                titleTextBox.Text = PlannedTestCase.TestCaseTitle;
                estimatedDurationControl.ValueTimeSpan = PlannedTestCase.TestCaseEstimatedDuration;

                // These two flags are passed to SetRawText with the inline image folder path and a
                // URL built from the web server's base URL.
                const bool forbidResourceProtocol = true;
                const bool forbidFileProtocol = true;
                descriptionControl.SetRawText(PlannedTestCase.DescriptionRaw, PlannedTestCase.HtmlEditorInlineImagesFolderPath.FullName, PlannedTestCase.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()), forbidResourceProtocol, forbidFileProtocol);
            }


            CheckHideAttributesTabPage(attributesTabPage);
            // The property grid is bound only when the information tab is kept; otherwise the
            // variant info icon is hidden as well.
            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(PlannedTestCase, propertyGrid);
            }
            else
            {
                variantsInfoPictureBox.Visible = false;
            }

            // Uses the variant selection set up in InitiallyFillLists.
            fillVariantToControls();

            attachmentsControl.Initialize(PlannedTestCase);
            attributesControl.Initialize(PlannedTestCase, promotedAttributesControl, true);

            // Skipped when the constructor did not wire the bug tracker handlers.
            if (_hasBugTracker)
                bugTrackerItemsControl.Initialize(PlannedTestCase);

            // The promoted attributes control receives the three group boxes of the first tab
            // together with the test case.
            promotedAttributesControl.Initialize(
                promotedAttributesGroupBox, testCaseGroupBox, tasksGroupBox, true,
                PlannedTestCase, false, false,
                GetType().Name + " – Geplanter Testfall.");

            var project = MainHost.Current.CurrentProject;
            // The variant attribute control gets the currently selected variant, which can be null
            // when nothing is selected.
            if (project.Settings.UseTestVariants)
            {
                promotedVariantAttributesControl.Initialize(
                    promotedVariantAttributesGroupBox,
                    variantsSelectControl, rtcSplitContainer1, true,
                    variantsSelectControl.SelectedPlannedTestCaseVariant,
                    false, false,
                    GetType().Name + " – Geplante Testfall-Variante.");
            }
        }

        /// <summary>
        /// Restore the window-position on load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void plannedtestCaseEditForm_Load(object sender, EventArgs e)
        {
            // No state is restored or filled in design mode.
            if (DesignMode) return;

            // Restore form-size and position
            WinFormsPersistanceHelper.RestoreState(this);
            // Centering runs after the restore, so the location it sets replaces any restored
            // location.
            CenterToParent();

            // Normal initialization
            InitiallyFillLists();
            // Lists first, so the variant selector is ready when the item is written to the
            // controls.
            FillItemToControls();

            // In a template context the Edit button is hidden; UpdateUI may still enable it, but
            // it stays invisible.
            if (PlannedTestCase.IsTemplateContext)
            {
                buttonEdit.Visible = false;
            }


            // Restore the window-layout
            WinFormsPersistanceHelper.RestoreState(rtcSplitContainer1);
            // The split positions are restored only after filling, when the containers have their
            // final size and visibility.
            WinFormsPersistanceHelper.RestoreState(rtcSplitContainer2);

            // Runs last so the button states reflect the filled controls.
            UpdateUI();
        }

        /// <summary>
        /// Store the window-position when closing.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void plannedtestCaseEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel, saving the form, tab control and both split
            // containers.
            WinFormsPersistanceHelper.SaveState(this);
            WinFormsPersistanceHelper.SaveState(plannedTestCaseEditTabControl);
            WinFormsPersistanceHelper.SaveState(rtcSplitContainer1);
            WinFormsPersistanceHelper.SaveState(rtcSplitContainer2);
        }

        /// <summary>
        /// Handles the Click event of the buttonOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // buttonOK's DialogResult is OK, so a successful click closes the dialog with OK.
                FillControlsToItem();

                Close();
            }
            catch (ValidationException)
            {
                // Resetting DialogResult to None keeps the dialog from closing with OK when
                // validation fails; the exception is then rethrown to the caller.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Edit the planned-testcase.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // UpdateUI enables this button only when a variant with a ResultItem is selected.
            var plannedTestCaseResultItem = variantsSelectControl.SelectedPlannedTestCaseVariant.ResultItem;

            // The lock is held while the dialog is open and released when the using block disposes
            // it, after the store or reload below.
            using (MainHost.Current.CurrentProject.LockManager.Lock(plannedTestCaseResultItem))
            using (PlannedTestCaseResultItemEditForm editForm = new PlannedTestCaseResultItemEditForm())
            {
                // Determine, if we can edit the plan.
                // (open plan is readonly)
                bool isWritable = true;
                // With ControlsAreWritable returning false here, the result item dialog opens
                // read-only whenever a test case is set.
                if (PlannedTestCase != null)
                    isWritable = !IsReadOnly && ControlsAreWritable(PlannedTestCase);
                editForm.IsReadOnly = !isWritable;
                editForm.PlannedTestCaseResultItem = plannedTestCaseResultItem;
                var result = editForm.ShowDialog(this);
                // On OK the item is stored only if writable; on any other result Reload replaces
                // in-memory changes made in the dialog.
                if (result == DialogResult.OK)
                {
                    if (isWritable)
                        plannedTestCaseResultItem.Store();
                }
                else
                {
                    plannedTestCaseResultItem.Reload();
                }
            }
        }

        /// <summary>
        /// Cancel Dialog (close window).
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // buttonCancel's DialogResult is Cancel, so the dialog closes with Cancel.
            Close();
        }

        /// <summary>
        /// Shows the selected variant's attributes and texts; with variants enabled the attribute
        /// control is filled even when the selection is null.
        /// </summary>
        private void fillVariantToControls()
        {
            var current = variantsSelectControl.SelectedPlannedTestCaseVariant;

            var project = MainHost.Current.CurrentProject;
            if (project.Settings.UseTestVariants)
            {
                promotedVariantAttributesControl.ItemToEdit = current;
                promotedVariantAttributesControl.Fill();
            }

            // The split container is shown only when a variant is selected to fill it from.
            rtcSplitContainer1.Visible = current != null;
            // Without a selected variant the split container is hidden and the three editors are
            // left as they are.
            if (current == null) return;

            const bool forbidResourceProtocol = true;
            const bool forbidFileProtocol = true;
            // All three editors use the same inline image folder, URL and protocol flags of the
            // variant.
            prerequisitesDescriptionTextBox.SetRawText(current.TestCasePrerequisitesDescriptionRaw, current.HtmlEditorInlineImagesFolderPath.FullName,
                                                       current.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()),
                forbidResourceProtocol, forbidFileProtocol);
            expectedResultsDescriptionTextBox.SetRawText(current.TestCaseExpectedResultsDescriptionRaw,
                                                         current.HtmlEditorInlineImagesFolderPath.FullName,
                                                         current.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()),
                forbidResourceProtocol, forbidFileProtocol);
            testStepsDescriptionTextBox.SetRawText(current.TestCaseTestStepsDescriptionRaw,
                                                   current.HtmlEditorInlineImagesFolderPath.FullName,
                                                   current.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()),
                forbidResourceProtocol, forbidFileProtocol);
        }

        /// <summary>
        /// The info icon shows properties of the selected variant, or of the planned test case when
        /// no variant is selected; the dialog is disposed afterwards.
        /// </summary>
        private void variantsInfoPictureBox_Click(object sender, EventArgs e)
        {
            using (GenericPropertyInformationForm informationform = new GenericPropertyInformationForm())
            {
                var current = variantsSelectControl.SelectedPlannedTestCaseVariant;
                if (current == null)
                {
                    informationform.Initialize(PlannedTestCase);
                }
                else
                {
                    informationform.Initialize(current);
                }
                informationform.ShowDialog(this);
            }
        }
    }
}
