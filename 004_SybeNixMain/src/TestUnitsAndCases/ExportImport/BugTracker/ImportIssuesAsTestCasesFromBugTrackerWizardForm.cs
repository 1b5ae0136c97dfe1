/*
 * Runs a wizard that imports bug tracker issues as test cases. The steps are bug tracker check,
 * project, query filter, issue selection, field associations and destination, followed by
 * progress, error and success pages. Each page has two initialization phases, before display and
 * after display. Two sets record which pages have finished each phase, so a page is built once and
 * then reused. Setting one of the mustRefill/mustRestore properties to true removes its page from
 * both sets, so the page is rebuilt the next time it is checked. UpdateUI and the command button
 * handler look at the selected page to set navigation rights and button visibility. Loading
 * restores the saved state; closing saves the selections and bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomGroup;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Skinning.CustomWizard;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    public partial class ImportIssuesAsTestCasesFromBugTrackerWizardForm : ExtendedFormBase
    {
        /// <summary>
        /// Its VisualPath is shown on the destination page; when it is null or empty, that text box
        /// is cleared.
        /// </summary>
        private TestUnit _parentTestUnit;
        private Exception _exception;
        private BugTrackerImportIntoTestCasesResult _importerResult;
        private bool _everRefilledBindingsLists;
        private bool _isInsideFillAssociationOptionsFromList;
        private bool _isInsideRefillBindingListSources;
        private BugTrackerApi.Common.Params.CapabilitiesResult _capabilities;
        private bool _isDuringFill;

        private IContainer components;
        private NoHeaderWizardControl wizardControl;
        private WelcomeWizardPage welcomeWizardPage;
        private WizardPage errorOccurredWizardPage;
        private CompletionWizardPage successWizardPage;
        private MySimpleButton buttonConfigureBugTracker;
        private MyMemoEdit serverInfoTextBox;
        private MyLabelControl labelControl14;
        private WizardPage progressWizardPage;
        private MarqueeProgressBarControl progressBarMarquee;
        private MyLabelControl statusLabel;
        private MyDropDownButton optionsButton;
        private PopupMenu optionsPopupMenu;
        private BarButtonItem detailedErrorsButton;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private MyMemoEdit errorTextMemoEdit;
        private BackgroundWorker progressBackgroundWorker;
        private WizardPage projectWizardPage;
        private MyComboBoxEdit projectComboBox;
        private MyLabelControl labelControl13;
        private WizardPage fieldAssociationsWizardPage;
        private WizardPage selectIssuesWizardPage;
        private MyLabelControl labelControl15;
        private ExtendedTreeListControl issuesTreeView;
        private TreeListColumn treeListColumnID;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnTitle;
        private TreeListColumn treeListColumnState;
        private MySimpleButton buttonInvertSelection;
        private MySimpleButton buttonSelectNone;
        private MySimpleButton buttonSelectAll;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private MyGroupControl groupControl1;
        private ExtendedTreeListControl associationsTreeView;
        private TreeListColumn treeListColumnSource;
        private TreeListColumn treeListColumnDestination;
        private MyGroupControl groupControl2;
        private MyPanelControl associationOptionsPanel;
        private MyCheckEdit associationsFormatHtmlMultiLineCheckBox;
        private MyCheckEdit associationsTrimWhiteSpacesCheckBox;
        private TableLayoutPanel tableLayoutPanel3;
        private MyXtraTabControl sourceTabControl;
        private MyXtraTabPage sourceFieldsTabPage;
        private ExtendedTreeListControl sourceFieldsTreeView;
        private TreeListColumn treeListColumn5;
        private MyXtraTabPage sourceMacrosTabPage;
        private ExtendedTreeListControl sourceMacrosTreeView;
        private TreeListColumn treeListColumn6;
        private MyXtraTabPage sourceTextTabPage;
        private MyMemoEdit sourceTextTextEdit;
        private MyXtraTabControl destinationTabControl;
        private MyXtraTabPage destinationFieldsTabPage;
        private ExtendedTreeListControl destinationFieldsTreeView;
        private TreeListColumn treeListColumn4;
        private MyXtraTabPage destinationAttributesTabPage;
        private MyComboBoxEdit attributeTypeComboBox;
        private MyComboBoxEdit attributeNameComboBox;
        private MyLabelControl labelControl12;
        private MyLabelControl labelControl11;
        private MyPanelControl panelControl1;
        private MySimpleButton buttonSetStandardAssociations;
        private MySimpleButton buttonRemove;
        private MySimpleButton buttonConnect;
        private MyPanelControl panelControl2;
        private MyLabelControl labelSuccessCount;
        private PictureBox pictureBox1;
        private MyXtraTabPage destinationQuickRowsTabPage;
        private MyComboBoxEdit quickGroupFieldComboBox;
        private MyLabelControl myLabelControl8;
        private ExtendedTreeListControl quickStyleFieldTreeListControl;
        private TreeListColumn treeListColumn1;
        private MyCheckEdit htmlEncodeTextCheckBox;
        private MyCheckEdit detectUrlsCheckBox;
        private WizardPage destinationWizardPage;
        private MyTextEdit testCasesNameSuffixTextBox;
        private MyTextEdit testCasesNamePrefixTextBox;
        private MyTextEdit parentTestSuitTextBox;
        private MyLabelControl labelControl9;
        private MyLabelControl labelControl8;
        private MyLabelControl labelControl7;
        private MyLabelControl labelControl5;
        private MySimpleButton buttonIssueDetails;
        private MyCheckEdit importAttachmentsCheckEdit;
        private WizardPage queryWizardPage;
        private MyComboBoxEdit filterKindTypeComboBox;
        private HistoryComboBox filterKindManualQueryComboBox;
        private MyCheckEdit filterKindTitleCheckEdit;
        private MyCheckEdit filterKindIDsCheckEdit;
        private MyCheckEdit filterKindManualQueryCheckEdit;
        private MyLabelControl labelControl2;
        private MyLabelControl labelControl3;
        private HistoryComboBox filterKindTitleTextEdit;
        private HistoryComboBox filterKindStoredQueryComboBox;
        private MyCheckEdit filterKindStoredQueryCheckEdit;
        private HistoryComboBox filterKindIDsTextEdit;

        /// <summary>
        /// These backing fields start true. Assigning them through their properties, not directly,
        /// is what drops the matching page from both initialized sets.
        /// </summary>
        private bool _mustRefillBindingsLists = true;
        private bool _mustRefillProjectList = true;
        private bool _mustRefillQueryList = true;
        private bool _mustRefillWorkItemList = true;
        private bool _mustRestorePrefixSuffix = true;

        /// <summary>
        /// Pages whose after-display or before-display step has run. A page stays in a set until
        /// one of the refill properties is set to true for it.
        /// </summary>
        private readonly HashSet<BaseWizardPage> _inializedPagesAfterDisplay = new HashSet<BaseWizardPage>();
        private readonly HashSet<BaseWizardPage> _inializedPagesBeforeDisplay = new HashSet<BaseWizardPage>();

        public ImportIssuesAsTestCasesFromBugTrackerWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the parent unit and reads two settings of the current project. The attributes
        /// destination tab is hidden when attribute styles are disabled, and the quick rows tab is
        /// hidden when quick test cases are not allowed.
        /// </summary>
        public void Initialize(TestUnit parentTestUnit)
        {
            _parentTestUnit = parentTestUnit;

            var attributesEnabled = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.AttributesEnabled;
            var quickStylesEnabled = MainHost.Current.CurrentProject.Settings.SettingsQuickStyles.AllowQuickTestCases;

            destinationAttributesTabPage.PageVisible = attributesEnabled;
            destinationQuickRowsTabPage.PageVisible = quickStylesEnabled;
        }

        /// <summary>
        /// Setting this to true marks the project page as uninitialized in both phases, so its list
        /// is rebuilt on the next visit. Setting it to false only updates the flag.
        /// </summary>
        private bool mustRefillProjectList
        {
            get { return _mustRefillProjectList; }
            set
            {
                _mustRefillProjectList = value;
                if (value)
                {
                    markWizardPageBeforeDisplayPageAsUnitialized(projectWizardPage);
                    markWizardPageAfterDisplayPageAsUnitialized(projectWizardPage);
                }
            }
        }

        /// <summary>
        /// True clears both initialization marks of the query page, so checkRefillQueryList runs
        /// again on its next display. False only stores the flag.
        /// </summary>
        private bool mustRefillQueryList
        {
            get { return _mustRefillQueryList; }
            set
            {
                _mustRefillQueryList = value;
                if (value)
                {
                    markWizardPageBeforeDisplayPageAsUnitialized(queryWizardPage);
                    markWizardPageAfterDisplayPageAsUnitialized(queryWizardPage);
                }
            }
        }

        /// <summary>
        /// True makes the destination page run again before display, which reloads the parent path
        /// and the prefix and suffix. False only stores the flag.
        /// </summary>
        private bool mustRestorePrefixSuffix
        {
            get { return _mustRestorePrefixSuffix; }
            set
            {
                _mustRestorePrefixSuffix = value;
                if (value)
                {
                    markWizardPageBeforeDisplayPageAsUnitialized(destinationWizardPage);
                    markWizardPageAfterDisplayPageAsUnitialized(destinationWizardPage);
                }
            }
        }

        /// <summary>
        /// True invalidates the issue selection page in both phases, so the issues list is refilled
        /// the next time it is checked.
        /// </summary>
        private bool mustRefillWorkItemList
        {
            get { return _mustRefillWorkItemList; }
            set
            {
                _mustRefillWorkItemList = value;
                if (value)
                {
                    markWizardPageBeforeDisplayPageAsUnitialized(selectIssuesWizardPage);
                    markWizardPageAfterDisplayPageAsUnitialized(selectIssuesWizardPage);
                }
            }
        }

        /// <summary>
        /// True invalidates the field associations page in both phases, so
        /// checkRefillBindingListSources runs on its next display.
        /// </summary>
        private bool mustRefillBindingsLists
        {
            get { return _mustRefillBindingsLists; }
            set
            {
                _mustRefillBindingsLists = value;
                if (value)
                {
                    markWizardPageBeforeDisplayPageAsUnitialized(fieldAssociationsWizardPage);
                    markWizardPageAfterDisplayPageAsUnitialized(fieldAssociationsWizardPage);
                }
            }
        }

        /// <summary>
        /// HashSet.Remove on a page that is not in the set does nothing, so calling this more than
        /// once changes nothing.
        /// </summary>
        private void markWizardPageBeforeDisplayPageAsUnitialized(BaseWizardPage wizardPage)
        {
            _inializedPagesBeforeDisplay.Remove(wizardPage);
        }

        private void markWizardPageAfterDisplayPageAsUnitialized(BaseWizardPage wizardPage)
        {
            _inializedPagesAfterDisplay.Remove(wizardPage);
        }

        /// <summary>
        /// Runs the before-display step at most once per page until the page is invalidated. Only a
        /// true result is recorded, so a page whose refill returned false is tried again on the
        /// next check. A page that is already initialized returns true without any work.
        /// </summary>
        private bool checkInitializeWizardPageBeforeDisplay(BaseWizardPage wizardPage)
        {
            if (!_inializedPagesBeforeDisplay.Contains(wizardPage))
            {
                bool initialized = initializeWizardPageBeforeDisplay(wizardPage);
                if (initialized)
                {
                    _inializedPagesBeforeDisplay.Add(wizardPage);
                }
                return initialized;
            }
            return true;
        }

        /// <summary>
        /// The after-display step returns no status, so the page is always recorded as done once
        /// the step has run.
        /// </summary>
        private void checkInitializeWizardPageAfterDisplay(BaseWizardPage wizardPage)
        {
            if (!_inializedPagesAfterDisplay.Contains(wizardPage))
            {
                initializeWizardPageAfterDisplay(wizardPage);
                _inializedPagesAfterDisplay.Add(wizardPage);
            }
        }

        /// <summary>
        /// Chooses the refill check by page identity and returns its result. The progress, error
        /// and success pages need no setup. Any page not listed here throws, so a new wizard page
        /// needs a branch here, in initializeWizardPageAfterDisplay, in UpdateUI and in the command
        /// button handler.
        /// </summary>
        private bool initializeWizardPageBeforeDisplay(BaseWizardPage wizardPage)
        {
            var retVal = true;
            if (wizardPage == welcomeWizardPage)
            {
                retVal = checkRefillWelcomePage();
            }
            else if (wizardPage == projectWizardPage)
            {
                retVal = checkRefillProjectList();
            }
            else if (wizardPage == queryWizardPage)
            {
                retVal = checkRefillQueryList();
            }
            else if (wizardPage == selectIssuesWizardPage)
            {
                retVal = checkRefillIssuesList();
            }
            else if (wizardPage == fieldAssociationsWizardPage)
            {
                retVal = checkRefillBindingListSources();
            }
            else if (wizardPage == destinationWizardPage)
            {
                // The parent path is refreshed on every run of this step, even when the prefix and
                // suffix have already been restored.
                parentTestSuitTextBox.Text = DBObjectBase.IsNullOrEmpty(_parentTestUnit) ? string.Empty : _parentTestUnit.VisualPath;
                retVal = checkRestorePrefixSuffix();
            }
            else if (wizardPage == progressWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == errorOccurredWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == successWizardPage)
            {
                // nothing to do
            }
            else
            {
                throw new Exception();
            }
            return retVal;
        }

        /// <summary>
        /// Only the project page has an after-display step. It reselects a persisted project index,
        /// using the current selection as the fallback when conversion fails. Running it after
        /// display lets it act on the combo items filled by the before-display step.
        /// </summary>
        private void initializeWizardPageAfterDisplay(BaseWizardPage wizardPage)
        {
            if (wizardPage == welcomeWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == projectWizardPage)
            {
                // Example: a stored value of 3 with five projects selects the fourth project. With
                // only two projects, setValidSelectedIndex leaves the selection unchanged.
                setValidSelectedIndex(projectComboBox, ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("SelectedProjectIndex"), projectComboBox.SelectedIndex));
            }
            else if (wizardPage == queryWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == selectIssuesWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == fieldAssociationsWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == destinationWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == progressWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == errorOccurredWizardPage)
            {
                // nothing to do
            }
            else if (wizardPage == successWizardPage)
            {
                // nothing to do
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Assigns the index only when it is below the item count, so a persisted index from a
        /// longer list is ignored. For example, index 5 with five items changes nothing.
        /// </summary>
        private static void setValidSelectedIndex(MyComboBoxEdit myComboBoxEdit, int index)
        {
            if (index < myComboBoxEdit.Properties.Items.Count)
            {
                myComboBoxEdit.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Recomputes the controls and navigation rights for the page shown right now. Each branch
        /// sets only the nullable flags it cares about. A flag left null keeps the page's current
        /// AllowNext, AllowBack or AllowCancel value.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            bool? allowNext = null;
            bool? allowBack = null;
            bool? allowCancel = null;

            if (wizardControl.SelectedPage == welcomeWizardPage)
            {
                // The cast expects the bug tracker module to return a ProjectPropertyGridProvider
                // for the current project. Next is allowed only when that provider reports
                // IsUsable.
                var provider = (ProjectPropertyGridProvider)MainHost.Current.BugTrackerModule.GetPropertyGridProvider(MainHost.Current.CurrentProject);
                allowNext = provider.IsUsable;

                {
                    // The configure button is shown only when the current user is allowed to
                    // configure the bug tracker for this project.
                    buttonConfigureBugTracker.Visible = new ProjectUserActionsController(MainHost.Current.CurrentProject, MainHost.Current.CurrentProject.Settings.CurrentUser).CanConfigureBugTracker();
                }
            }
            else if (wizardControl.SelectedPage == projectWizardPage)
            {
                // Next stays disabled until a project is selected, because SelectedIndex is -1
                // when nothing is chosen.
                allowNext = projectComboBox.SelectedIndex >= 0;
            }
            else if (wizardControl.SelectedPage == queryWizardPage)
            {
                // Each filter input is enabled only while its own check box is checked.
                filterKindStoredQueryComboBox.Enabled = filterKindStoredQueryCheckEdit.Checked;
                filterKindManualQueryComboBox.Enabled = filterKindManualQueryCheckEdit.Checked;
                filterKindIDsTextEdit.Enabled = filterKindIDsCheckEdit.Checked;
                filterKindTitleTextEdit.Enabled = filterKindTitleCheckEdit.Checked;

                // The first checked filter kind, in this order, decides whether Next is allowed. A
                // stored query needs SelectedIndex above 0, so the entry at index 0 does not
                // count. A manual query needs non-whitespace text. IDs need HasNumbers to find a
                // number. A title filter always allows Next, even with empty text. With no kind
                // checked, Next is disabled.
                if (filterKindStoredQueryCheckEdit.Checked)
                {
                    allowNext = filterKindStoredQueryComboBox.SelectedIndex > 0;
                }
                else if (filterKindManualQueryCheckEdit.Checked)
                {
                    allowNext = !string.IsNullOrWhiteSpace(filterKindManualQueryComboBox.Text);
                }
                else if (filterKindIDsCheckEdit.Checked)
                {
                    allowNext = ImportWorkItemsFromTfsWizardForm.HasNumbers(filterKindIDsTextEdit.Text);
                }
                else if (filterKindTitleCheckEdit.Checked)
                {
                    allowNext = true;
                }
                else
                {
                    allowNext = false;
                }
            }
            else if (wizardControl.SelectedPage == selectIssuesWizardPage)
            {
                // Next needs at least one checked issue, and Details needs exactly one selected
                // node. Example: with ten issues all checked, Select All is disabled while Select
                // None and Invert stay enabled.
                allowNext = issuesTreeView.CheckedNodeCount > 0;
                buttonIssueDetails.Enabled = issuesTreeView.SelectedNodes.Count == 1;
                buttonSelectAll.Enabled = issuesTreeView.TotalNodeCount > 0 && issuesTreeView.CheckedNodeCount < issuesTreeView.TotalNodeCount;
                buttonSelectNone.Enabled = issuesTreeView.TotalNodeCount > 0 && issuesTreeView.CheckedNodeCount > 0;
                buttonInvertSelection.Enabled = issuesTreeView.TotalNodeCount > 0;
            }
            else if (wizardControl.SelectedPage == fieldAssociationsWizardPage)
            {
                // Connect needs exactly one selected item on the visible source tab, either Fields
                // or Macros, so the source text tab never enables it. The visible destination tab
                // must also have a valid target. That is one selected field; or one quick style
                // field plus an in-range group field; or a non-blank attribute name that
                // canAddAttributeWithName accepts.
                buttonConnect.Enabled
                    = (
                        (sourceTabControl.SelectedTabPage == sourceFieldsTabPage && sourceFieldsTreeView.Selection.Count == 1)
                        ||
                        (sourceTabControl.SelectedTabPage == sourceMacrosTabPage && sourceMacrosTreeView.Selection.Count == 1)
                      )
                      &&
                      (
                        (
                            destinationTabControl.SelectedTabPage == destinationFieldsTabPage
                            && destinationFieldsTreeView.Selection.Count == 1
                        )
                        ||
                        (
                            destinationTabControl.SelectedTabPage == destinationQuickRowsTabPage
                            && quickStyleFieldTreeListControl.Selection.Count == 1
                            && quickGroupFieldComboBox.SelectedIndex >= 0
                            && quickGroupFieldComboBox.SelectedIndex < quickGroupFieldComboBox.Properties.Items.Count
                        )
                        ||
                        (
                            destinationTabControl.SelectedTabPage == destinationAttributesTabPage
                            && attributeNameComboBox.Text.Trim().Length > 0
                            && canAddAttributeWithName(attributeNameComboBox.Text.Trim())
                        )
                      );
                // Remove and the per-association options both appear as soon as any association is
                // selected.
                buttonRemove.Enabled = associationsTreeView.Selection.Count > 0;
                associationOptionsPanel.Visible = associationsTreeView.Selection.Count > 0;
                // When the typed name is an attribute style field name, the type combo is disabled
                // and reset to its first entry.
                attributeTypeComboBox.Enabled = !isAttributeStyleFieldName(attributeNameComboBox.Text.Trim());
                if (!attributeTypeComboBox.Enabled)
                {
                    attributeTypeComboBox.SelectedIndex = 0;
                }

                // Once countQuickAssociations reports at least one quick association, the group
                // field can no longer be changed.
                quickGroupFieldComboBox.Enabled = countQuickAssociations() <= 0;

                // Next requires at least one top-level association node.
                allowNext = associationsTreeView.Nodes.Count > 0;
            }
            else if (wizardControl.SelectedPage == destinationWizardPage)
            {
                allowNext = true;
            }
            else if (wizardControl.SelectedPage == progressWizardPage)
            {
                // While the import runs, only Cancel stays available.
                allowNext = false;
                allowBack = false;
                allowCancel = true;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
                // Next is blocked here, and Back and Cancel keep their earlier values.
                allowNext = false;
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                // nothing to do
            }
            else
            {
                throw new Exception();
            }

            // Only the flags that a branch assigned are applied. The rest keep whatever the page
            // already had.
            if (allowCancel != null)
            {
                wizardControl.SelectedPage.AllowCancel = allowCancel.Value;
            }
            if (allowNext != null)
            {
                wizardControl.SelectedPage.AllowNext = allowNext.Value;
            }
            if (allowBack != null)
            {
                wizardControl.SelectedPage.AllowBack = allowBack.Value;
            }
        }

        /// <summary>
        /// Hides Finish on every page, so the wizard ends through the success page's Cancel button
        /// relabeled as Close. The welcome page hides Back. The destination page labels Next with
        /// the start text, and the progress page hides all navigation buttons except Cancel.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            e.FinishButton.Visible = false;

            if (wizardControl.SelectedPage == welcomeWizardPage)
            {
                e.PrevButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == projectWizardPage)
            {
                // nothing to do
            }
            else if (wizardControl.SelectedPage == queryWizardPage)
            {
                // nothing to do
            }
            else if (wizardControl.SelectedPage == selectIssuesWizardPage)
            {
                // nothing to do
            }
            else if (wizardControl.SelectedPage == fieldAssociationsWizardPage)
            {
                // nothing to do
            }
            else if (wizardControl.SelectedPage == destinationWizardPage)
            {
                e.NextButton.Text = Properties.Resources.SR_Start;
            }
            else if (wizardControl.SelectedPage == progressWizardPage)
            {
                e.FinishButton.Visible = false;
                e.NextButton.Visible = false;
                e.PrevButton.Visible = false;
            }
            else if (wizardControl.SelectedPage == errorOccurredWizardPage)
            {
                // nothing to do
            }
            else if (wizardControl.SelectedPage == successWizardPage)
            {
                e.CancelButton.Visible = true;
                e.CancelButton.Text = Properties.Resources.SR_Close;
                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Skipped in design mode. Saved window state is restored and the form is centered first.
        /// Then the lists are filled, values are pushed into the controls, and finally UpdateUI
        /// runs so navigation matches the filled controls.
        /// </summary>
        private void ImportIssuesFromBugTrackerWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.RestoreState();
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
            }
        }

        /// <summary>
        /// A user close while the worker is busy is cancelled, and nothing is saved. Any other
        /// close, or a user close with an idle worker, stops the worker first, then saves window
        /// state, bindings, project selection, query selections and the prefix and suffix.
        /// </summary>
        private void ImportIssuesAsTestCasesFromBugTrackerWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && progressBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            checkStopBackgroundWorker();

            this.SaveState();

            storeBindingLists();
            storeProjectSelection();
            storeQuerySelections();
            storePrefixSuffix();
        }

        /// <summary>
        /// Saves the selected project index under a key qualified by the form name. The value is -1
        /// when no project is selected.
        /// </summary>
        private void storeProjectSelection()
        {
            PersistanceHelper.SaveValue("ImportIssuesAsTestCasesFromBugTrackerWizardForm.projectComboBox.SelectedIndex", projectComboBox.SelectedIndex);
        }

        /// <summary>
        /// Reads back the key written by storeProjectSelection. The current index is passed as the
        /// fallback both to RestoreValue and to the Int32 conversion.
        /// </summary>
        private void restoreProjectSelection()
        {
            projectComboBox.SelectedIndex = ConvertHelper.ToInt32(
                PersistanceHelper.RestoreValue("ImportIssuesAsTestCasesFromBugTrackerWizardForm.projectComboBox.SelectedIndex", projectComboBox.SelectedIndex),
                projectComboBox.SelectedIndex);
        }
    }
}
