/*
 * A two-step dialog that lets the user pick issues from a bug tracker and hand them to
 * BugTrackerImportLinkController.Import. The form opens on the filter panel. When it is shown,
 * fillFilterPanel loads the project's capabilities, from MemCacheManager or from the server in a
 * background worker, fills the type and stored-query lists, enables the filter kinds the tracker
 * supports and restores the persisted choices. Next turns the chosen filter into fetch infos,
 * fetches the issues once, switches to the issues panel and saves the choices. OK sends the
 * checked issues to the controller in a background worker. Every control event calls UpdateUI,
 * which recomputes which inputs and buttons are enabled for whichever panel is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using BugTrackerApi.Common.Objects;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;

using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Helper.Progress;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;

namespace SybeNix.Main.BugTracker.LinkingToExistingBugTrackerItems {
    public partial class BugTrackerImportLinkForm: Helper.Base.ExtendedFormBase {
        /// <summary>
        /// Load sets both the minimum and maximum height to CollapsedHeight, so only the width can
        /// change while the filter panel shows. showIssuesPanel raises the minimum height to
        /// ExpandedHeight and removes the maximum.
        /// </summary>
        const int CollapsedHeight = 300;
        const int ExpandedHeight = 510;

        /// <summary>
        /// Starts true and is cleared only after a successful fetch. checkRefillIssuesList skips
        /// the server call while it is false, so pressing Next again reuses the list already
        /// loaded.
        /// </summary>
        bool _mustRefillWorkItemList = true;

        /// <summary>
        /// Set by Initialize. It is used to look up the property grid provider, the project ID and
        /// the bug tracker API, and it is passed on in the import info. Initialize must therefore
        /// run before the form is shown, because Shown calls fillFilterPanel, which needs it.
        /// </summary>
        IBugTrackerAware _bugTrackerAware;

        /// <summary>
        /// Comes from the cache or from GetCapabilities. It decides which filter kinds are enabled
        /// and what the type and stored-query lists contain. It stays null if the fetch failed.
        /// </summary>
        BugTrackerApi.Common.Params.CapabilitiesResult _capabilities;

        public BugTrackerImportLinkForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown. The Shown handler and every fetch depend on the
        /// stored value.
        /// </summary>
        public void  Initialize(IBugTrackerAware bugTrackerAware) {
            _bugTrackerAware = bugTrackerAware;
        }

        /// <summary>
        /// Runs the base fill and then makes the filter panel the visible step. Load calls this
        /// before UpdateUI, so UpdateUI takes its filter-panel branch.
        /// </summary>
        protected override void  InitiallyFillLists() {
            base.InitiallyFillLists();

            showFilterPanel();
        }

        /// <summary>
        /// Skipped in the designer. The maximum width is the working area of the screen that holds
        /// the form, and the height is locked to CollapsedHeight for the filter step.
        /// </summary>
        void  BugTrackerImportLinkForm_Load(object sender, EventArgs e) {
            if( DesignMode == false ) {
                MinimumSize = new System.Drawing.Size(
                    MinimumSize.Width,
                    CollapsedHeight);

                MaximumSize = new System.Drawing.Size(
                    Screen.FromControl(this).WorkingArea.Width,
                    CollapsedHeight);

                WinFormsPersistanceHelper.RestoreState(this);

                CenterToParent();

                InitiallyFillLists();
                FillItemToControls();

                UpdateUI();
            }
        }

        /// <summary>
        /// Runs from Shown, after Load. If no valid project ID is found, the exception is reported
        /// and the method returns before any list is filled, so the type and stored-query lists
        /// stay empty.
        /// </summary>
        void  fillFilterPanel() {
            var prov = AppHost.MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_bugTrackerAware);

            var projectPg = prov.GetProjectPropertyGridProvider();

            Exception error = null;

            int zbtProjectID;
            try {
                zbtProjectID = this.getProjectID();
            }
            catch( Exception ex ) {
                AppHost.MainHost.Current.NotifyAboutException(ex);

                return;
            }
            // The key is built from the project ID, so each project's capabilities are fetched
            // from the server only on a cache miss for that project.
            string capaKey = MemCacheHelper.MakeKey(zbtProjectID);
            _capabilities = AppHost.MainHost.Current.MemCacheManager.GetData(
                capaKey,
                null) as BugTrackerApi.Common.Params.CapabilitiesResult;

            if( _capabilities == null ) {
                BackgroundWorkerLongProgressGuiParameters parms =
                    new BackgroundWorkerLongProgressGuiParameters();

                // An exception inside the worker is kept in error rather than thrown, and it is
                // reported on the UI thread after the progress dialog ends.
                parms.Worker = delegate (object s, DoWorkEventArgs args) {
                    try {
                        _capabilities = projectPg.BugTrackerApi.GetCapabilities(
                            new BugTrackerApi.Common.Params.CapabilitiesInformation {
                                ProjectID = zbtProjectID.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                AdvancedSettings = prov.LookupBugTrackerAdvancedSettings(),

                                WantIssueTypes = true,
                                WantStoredQueries =true,
                            });
                    }
                    catch( Exception ex ) {
                        error = ex;
                    }
                };

                parms.Text = Properties.Resources.RetrievingData;
                parms.CancellationMode = ProgressCancellationMode.NotCancelable;

                // The empty using block is where the progress dialog runs the worker. The lines
                // after it read error and _capabilities as final values.
                using( new BackgroundWorkerLongProgressGui(parms) ) {
                }

                AppHost.MainHost.Current.MemCacheManager.SetData(
                    capaKey,
                    _capabilities);
            }

            // On failure _capabilities is still null, so the method returns here, before any line
            // that reads it.
            if( error != null ) {
                AppHost.MainHost.Current.NotifyAboutException(error);

                return;
            }

            UpdateUI();

            // Index 0 is always the "all types" entry, with a null value.
            // generatePartialFetchInfos treats any index of 0 or below as "no type filter", so
            // this entry must stay first.
            filterKindTypeComboBox.Properties.Items.Clear();
            filterKindTypeComboBox.Properties.Items.Add(
                new TestUnitsAndCases.ExportImport.BugTracker.IssueTypeWrapper(
                    Properties.Resources.AllTypes,
                    null));

            // When the tracker reports no issue types, only the "all types" entry is present and
            // the combo is disabled.
            if( _capabilities.IssueTypes == null ) {
                filterKindTypeComboBox.Enabled = false;
            }
            else {
                filterKindTypeComboBox.Enabled = true;

                foreach( ZbtListItem item in _capabilities.IssueTypes ) {
                    filterKindTypeComboBox.Properties.Items.Add(
                        new TestUnitsAndCases.ExportImport.BugTracker.IssueTypeWrapper(
                            item.Name,
                            item.Value));
                }
            }

            // Index 0 is an empty placeholder. UpdateUI enables Next for a stored query only when
            // SelectedIndex is above 0, so the placeholder can never be sent.
            filterKindStoredQueryComboBox.Properties.Items.Clear();
            filterKindStoredQueryComboBox.Properties.Items.Add(
                new TestUnitsAndCases.ExportImport.BugTracker.StoredQueryWrapper(
                    string.Empty,
                    null));

            if( _capabilities.StoredQueries == null ) {
                filterKindStoredQueryComboBox.Enabled = false;
            }
            else {
                filterKindStoredQueryComboBox.Enabled = true;

                foreach( ZbtListItem item in _capabilities.StoredQueries ) {
                    filterKindStoredQueryComboBox.Properties.Items.Add(
                        new TestUnitsAndCases.ExportImport.BugTracker.StoredQueryWrapper(
                            item.Name,
                            item.Value));
                }
            }

            // Trailing colons are stripped and one colon is added back. For example, "Kind::"
            // becomes the label "Kind:" and the column caption "Kind".
            if( !string.IsNullOrEmpty(_capabilities.IssueTypesLabel) ) {
                labelControl2.Text = _capabilities.IssueTypesLabel.TrimEnd(':') + ":";

                treeListColumnType.Caption = _capabilities.IssueTypesLabel.TrimEnd(':');
            }

            // These capability flags overwrite the combo Enabled values set above; for instance,
            // the stored-query combo enabled earlier is disabled again when
            // CanGetIssuesByStoredQuery is false. The next UpdateUI then sets each input's Enabled
            // from its radio's Checked state, while the radios themselves stay gated only by these
            // flags.
            filterKindManualQueryCheckEdit.Enabled = _capabilities.CanGetIssuesByFreeQuery;
            filterKindManualQueryComboBox.Enabled = _capabilities.CanGetIssuesByFreeQuery;

            filterKindStoredQueryCheckEdit.Enabled = _capabilities.CanGetIssuesByStoredQuery;
            filterKindStoredQueryComboBox.Enabled = _capabilities.CanGetIssuesByStoredQuery;

            filterKindIDsCheckEdit.Enabled = _capabilities.CanGetIssuesByIDs;
            filterKindIDsTextEdit.Enabled = _capabilities.CanGetIssuesByIDs;

            filterKindTitleCheckEdit.Enabled = _capabilities.CanGetIssuesSearchString;
            filterKindTitleTextEdit.Enabled = _capabilities.CanGetIssuesSearchString;

            // This runs last, after the combos are filled, so a restored SelectedIndex can point
            // at a real entry. Setting Checked raises CheckedChanged, which calls UpdateUI.
            this.restoreQuerySelections();
        }

        void  showFilterPanel() {
            filterPanel.Dock = DockStyle.Fill;
            filterPanel.Visible = true;

            issuesPanel.Visible = false;

            AcceptButton = buttonNext;
            CancelButton = buttonCancel2;
        }

        /// <summary>
        /// Docks the issues panel to fill the form. It lifts the height limits set for the filter
        /// step: the minimum height becomes ExpandedHeight, and the empty maximum size lets the
        /// form grow freely.
        /// </summary>
        void  showIssuesPanel() {
            issuesPanel.Dock = DockStyle.Fill;
            issuesPanel.Visible = true;

            filterPanel.Visible = false;

            AcceptButton = buttonNext;
            CancelButton = buttonCancel2;

            MinimumSize = new System.Drawing.Size(
                MinimumSize.Width,
                ExpandedHeight);

            MaximumSize = System.Drawing.Size.Empty;
        }

        /// <summary>
        /// Persists the filter inputs under keys that start with
        /// "ImportIssuesAsTestCasesFromBugTrackerWizardForm", so any code that uses the same keys
        /// reads and writes the same values. It is called from both Next and FormClosing, so it can
        /// run twice in one session.
        /// </summary>
        void  storeQuerySelections() {
            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindTypeComboBox.SelectedIndex",
                filterKindTypeComboBox.SelectedIndex);

            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindStoredQueryComboBox.Text",
                filterKindStoredQueryComboBox.Text);
            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindManualQueryComboBox.Text",
                filterKindManualQueryComboBox.Text);
            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindIDsTextEdit.Text",
                filterKindIDsTextEdit.Text);
            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindTitleTextEdit.Text",
                filterKindTitleTextEdit.Text);

            // The current texts are added to each history combo's list first, then the lists are
            // saved, so the saved history includes what was just used.
            this.filterKindManualQueryComboBox.AddHistoryItem();
            this.filterKindTitleTextEdit.AddHistoryItem();
            this.filterKindIDsTextEdit.AddHistoryItem();

            this.filterKindManualQueryComboBox.SaveHistory();
            this.filterKindTitleTextEdit.SaveHistory();
            this.filterKindIDsTextEdit.SaveHistory();

            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindManualQueryCheckEdit.Checked",
                filterKindManualQueryCheckEdit.Checked);
            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindIDsCheckEdit.Checked",
                filterKindIDsCheckEdit.Checked);
            PersistanceHelper.SaveValue(
                "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindTitleCheckEdit.Checked",
                filterKindTitleCheckEdit.Checked);
        }

        /// <summary>
        /// Every RestoreValue and ConvertHelper call gets the control's current value as the
        /// default. A missing or unconvertible entry therefore leaves the control unchanged.
        /// </summary>
        void  restoreQuerySelections() {
            filterKindTypeComboBox.SelectedIndex = ConvertHelper.ToInt32(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindTypeComboBox.SelectedIndex",
                    filterKindTypeComboBox.SelectedIndex),
                filterKindTypeComboBox.SelectedIndex);

            // If the restored index is -1 but the list has entries, the "all types" entry at index
            // 0 is selected.
            if( filterKindTypeComboBox.SelectedIndex < 0 &&
                filterKindTypeComboBox.Properties.Items.Count > 0 ) {
                filterKindTypeComboBox.SelectedIndex = 0;
            }

            filterKindStoredQueryComboBox.SelectedIndex = ConvertHelper.ToInt32(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindStoredQueryComboBox.SelectedIndex",
                    filterKindStoredQueryComboBox.SelectedIndex),
                filterKindStoredQueryComboBox.SelectedIndex);
            filterKindManualQueryComboBox.Text = ConvertHelper.ToString(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindManualQueryComboBox.Text",
                    filterKindManualQueryComboBox.Text.Trim()),
                filterKindManualQueryComboBox.Text.Trim());

            filterKindIDsTextEdit.Text = ConvertHelper.ToString(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindIDsTextEdit.Text",
                    filterKindIDsTextEdit.Text.Trim()),
                filterKindIDsTextEdit.Text.Trim());
            filterKindTitleTextEdit.Text = ConvertHelper.ToString(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindTitleTextEdit.Text",
                    filterKindTitleTextEdit.Text.Trim()),
                filterKindTitleTextEdit.Text.Trim());

            // The histories are loaded after the texts are set, so the drop-down lists are
            // refilled without depending on the restored texts.
            this.filterKindManualQueryComboBox.LoadHistory();
            this.filterKindTitleTextEdit.LoadHistory();
            this.filterKindIDsTextEdit.LoadHistory();

            // The three radios share RadioGroupIndex 1, so checking one unchecks the others in the
            // group. If more than one stored value were true, the last assignment would win.
            filterKindManualQueryCheckEdit.Checked = ConvertHelper.ToBoolean(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindManualQueryCheckEdit.Checked",
                    filterKindManualQueryCheckEdit.Checked),
                filterKindManualQueryCheckEdit.Checked);
            filterKindIDsCheckEdit.Checked = ConvertHelper.ToBoolean(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindIDsCheckEdit.Checked",
                    filterKindIDsCheckEdit.Checked),
                filterKindIDsCheckEdit.Checked);
            filterKindTitleCheckEdit.Checked = ConvertHelper.ToBoolean(
                PersistanceHelper.RestoreValue(
                    "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindTitleCheckEdit.Checked",
                    filterKindTitleCheckEdit.Checked),
                filterKindTitleCheckEdit.Checked);
        }

        /// <summary>
        /// Runs on every close, including Cancel, so the filter choices and the window state are
        /// saved either way.
        /// </summary>
        private void BugTrackerImportLinkForm_FormClosing(object sender, FormClosingEventArgs e) {
            this.storeQuerySelections();

            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// Works only on the visible panel. On the filter step, each input is enabled only while
        /// its radio is checked. Next needs a stored query past the placeholder, non-blank manual
        /// query text, text in which HasNumbers finds numbers, or just the title radio, where even
        /// an empty title is allowed. With no radio checked, Next is disabled. On the issues step,
        /// OK needs at least one checked node and Details needs exactly one selected node. For
        /// example, with 5 nodes all checked, Select All is off while Select None and Invert are
        /// on.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();

            if( filterPanel.Visible ) {
                filterKindManualQueryComboBox.Enabled = filterKindManualQueryCheckEdit.Checked;
                filterKindStoredQueryComboBox.Enabled = filterKindStoredQueryCheckEdit.Checked;
                filterKindIDsTextEdit.Enabled = filterKindIDsCheckEdit.Checked;
                filterKindTitleTextEdit.Enabled = filterKindTitleCheckEdit.Checked;

                if( filterKindStoredQueryCheckEdit.Checked ) {
                    buttonNext.Enabled = filterKindStoredQueryComboBox.SelectedIndex > 0;
                }
                else if( filterKindManualQueryCheckEdit.Checked ) {
                    buttonNext.Enabled = string.IsNullOrWhiteSpace(filterKindManualQueryComboBox.Text) == false;
                }
                else if( filterKindIDsCheckEdit.Checked ) {
                    buttonNext.Enabled = TestUnitsAndCases.ExportImport.Tfs.ImportWorkItemsFromTfsWizardForm.HasNumbers(filterKindIDsTextEdit.Text);
                }
                else if( filterKindTitleCheckEdit.Checked ) {
                    buttonNext.Enabled = true;
                }
                else {
                    buttonNext.Enabled = false;
                }
            }
            else if( issuesPanel.Visible ) {
                buttonOK.Enabled = issuesTreeView.CheckedNodeCount > 0;

                buttonIssueDetails.Enabled = issuesTreeView.SelectedNodes.Count == 1;

                buttonSelectAll.Enabled = issuesTreeView.TotalNodeCount > 0 && issuesTreeView.CheckedNodeCount < issuesTreeView.TotalNodeCount;
                buttonSelectNone.Enabled = issuesTreeView.TotalNodeCount > 0 && issuesTreeView.CheckedNodeCount > 0;
                buttonInvertSelection.Enabled = issuesTreeView.TotalNodeCount > 0;
            }
        }

        /// <summary>
        /// Reads the filter controls into a fetch description. Only the field that matches the
        /// checked radio is filled, plus the type, which is null for index 0 or below. Because the
        /// radios form one group, only one branch applies. When none is checked it throws, and
        /// UpdateUI keeps Next disabled in that case.
        /// </summary>
        TestUnitsAndCases.ExportImport.BugTracker.ImportIssuesAsTestCasesFromBugTrackerWizardForm.WorkItemFetchInfos generatePartialFetchInfos() {
            var ret = new TestUnitsAndCases.ExportImport.BugTracker.ImportIssuesAsTestCasesFromBugTrackerWizardForm.WorkItemFetchInfos {
                Type = filterKindTypeComboBox.SelectedIndex <= 0
                    ? null
                    : ((TestUnitsAndCases.ExportImport.BugTracker.IssueTypeWrapper)filterKindTypeComboBox.SelectedItem).Value,
            };

            if( filterKindManualQueryCheckEdit.Checked ) {
                ret.FetchType = TestUnitsAndCases.ExportImport.BugTracker.ImportIssuesAsTestCasesFromBugTrackerWizardForm.WorkItemFetchType.ManualQuery;
                ret.ManualQuery = filterKindManualQueryComboBox.SelectedItem.ToString();
            }
            else if( filterKindStoredQueryCheckEdit.Checked ) {
                ret.FetchType = TestUnitsAndCases.ExportImport.BugTracker.ImportIssuesAsTestCasesFromBugTrackerWizardForm.WorkItemFetchType.StoredQuery;
                ret.StoredQuery = ((TestUnitsAndCases.ExportImport.BugTracker.StoredQueryWrapper)filterKindStoredQueryComboBox.SelectedItem).Value;
            }
            else if( filterKindIDsCheckEdit.Checked ) {
                ret.FetchType = TestUnitsAndCases.ExportImport.BugTracker.ImportIssuesAsTestCasesFromBugTrackerWizardForm.WorkItemFetchType.Identifiers;
                // The IDs come from parsing the free text with GetNumbers, the same helper family
                // whose HasNumbers enabled Next.
                ret.Identifiers = TestUnitsAndCases.ExportImport.Tfs.ImportWorkItemsFromTfsWizardForm.GetNumbers(filterKindIDsTextEdit.Text);
            }
            else if( filterKindTitleCheckEdit.Checked ) {
                ret.FetchType = TestUnitsAndCases.ExportImport.BugTracker.ImportIssuesAsTestCasesFromBugTrackerWizardForm.WorkItemFetchType.Title;
                // The trimmed title can be empty, because UpdateUI enables Next for the title
                // radio whatever the text.
                ret.Title = filterKindTitleTextEdit.Text.Trim();
            }
            else {
                throw new Exception();
            }

            return ret;
        }

        /// <summary>
        /// Fetches only while _mustRefillWorkItemList is set. The fetch infos are built on the UI
        /// thread before the worker starts, so the worker never reads the controls. After an error
        /// the flag stays set, so the next press of Next tries again.
        /// </summary>
        void  checkRefillIssuesList() {
            if( _mustRefillWorkItemList ) {
                var fi = this.generatePartialFetchInfos();

                Exception error = null;

                BackgroundWorkerLongProgressGuiParameters parms =
                    new BackgroundWorkerLongProgressGuiParameters();
                parms.Worker = delegate (object sender, DoWorkEventArgs e) {
                    try {
                        BackgroundWorkerLongProgress bw =
                            (BackgroundWorkerLongProgress)sender;

                        Int32 zbtProjectID = this.getProjectID();

                        var bugTrackerProv = AppHost.MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_bugTrackerAware);

                        var pg = bugTrackerProv.GetProjectPropertyGridProvider();

                        var resp = pg.BugTrackerApi.GetIssuesForProject(
                            new BugTrackerApi.Common.Params.IssuesForProjectInformation {
                                ProjectID = zbtProjectID,

                                IssueIDs = fi.Identifiers,
                                ManualQuery = fi.ManualQuery,
                                StoredQuery = fi.StoredQuery,
                                IssueType = fi.Type,
                                SearchText = fi.Title,

                                IncludeAttachments = true,
                            });

                        // The issues reach the UI thread through ReportProgress. The
                        // ProgressChanged handler casts UserState to ZbtIssue[] and replaces the
                        // tree contents.
                        bw.ReportProgress(0, resp.Issues);
                    }
                    catch( Exception ex ) {
                        error = ex;
                    }
                };
                parms.ProgressChanged = delegate (object sender, ProgressChangedEventArgs e) {
                    BugTrackerApi.Common.Objects.ZbtIssue[] items = (BugTrackerApi.Common.Objects.ZbtIssue[])e.UserState;

                    this.addIssuesToList(items);
                };
                parms.Text = Properties.Resources.RetrievingIssues;
                parms.CancellationMode = ProgressCancellationMode.NotCancelable;

                using( new BackgroundWorkerLongProgressGui(parms) ) {
                }

                // The flag is cleared only after success. UpdateUI runs either way, to reflect the
                // new node counts.
                if( error == null ) {
                    _mustRefillWorkItemList = false;
                }
                else {
                    AppHost.MainHost.Current.NotifyAboutException(error);
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// A project ID of zero or less counts as unset and raises an exception with the resource
        /// message. fillFilterPanel reports that exception and stops, and the fetch worker stores
        /// it in error.
        /// </summary>
        int getProjectID() {
            Int32 zbtProjectID = AppHost.MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_bugTrackerAware).LookupBugTrackerProjectID();
            if( zbtProjectID <= 0 ) {
                throw new Exception(Properties.Resources.NoBugTrackerProjectID);
            }

            return zbtProjectID;
        }

        /// <summary>
        /// The tree is cleared first, so each call replaces the list instead of adding to it.
        /// </summary>
        void  addIssuesToList(IEnumerable<ZbtIssue> workItems) {
            issuesTreeView.Nodes.Clear();

            foreach( ZbtIssue wi in workItems ) {
                this.addIssueToList(wi);
            }
        }

        /// <summary>
        /// The values must follow the column order ID, Type, Title, State. The issue object goes
        /// into Tag, where getIssues and the details button read it back. Parent null makes every
        /// node top-level. New nodes start checked, so the whole result is selected by default.
        /// </summary>
        void  addIssueToList(ZbtIssue workItem) {
            var node = issuesTreeView.AppendNode(
                new object[] {
                    workItem.GetIssueIDIntelligent(),
                    workItem.Type,
                    workItem.Summary,
                    workItem.State
                },
                null,
                workItem);
            node.Checked = true;
        }

        /// <summary>
        /// The issue list and project ID are collected on the UI thread before the worker starts.
        /// Setting DialogResult to None after an error keeps the dialog open, overriding the OK
        /// result assigned to buttonOK.
        /// </summary>
        void  buttonOK_Click(object s, EventArgs args) {
            Exception error = null;

            BugTrackerImportLinkInformation info = this.buildInfo();

            BackgroundWorkerLongProgressGuiParameters parms =
                new BackgroundWorkerLongProgressGuiParameters();
            parms.Worker = delegate (object sender, DoWorkEventArgs e) {
                try {
                    BackgroundWorkerLongProgress bw =
                        (BackgroundWorkerLongProgress)sender;

                    BugTrackerImportLinkController controller =
                        new BugTrackerImportLinkController(
                            AppHost.MainHost.Current.CurrentProject);

                    // The Cancelable delegate asks the controller to stop when the worker is
                    // flagged for cancellation. The progress dialog itself is set as not
                    // cancelable.
                    controller.Import(
                        info,
                        new Cancelable(delegate(object state) {
                            return bw.CancellationPending
                                ? CancelMode.Cancel
                                : CancelMode.Continue;
                        }));
                }
                catch( Exception ex ) {
                    error = ex;
                }
            };
            parms.ProgressChanged = delegate (object sender, ProgressChangedEventArgs e) {
                BugTrackerApi.Common.Objects.ZbtIssue[] items = (BugTrackerApi.Common.Objects.ZbtIssue[])e.UserState;

                this.addIssuesToList(items);
            };
            parms.Text = Properties.Resources.Linking;
            parms.CancellationMode = ProgressCancellationMode.NotCancelable;

            using( new BackgroundWorkerLongProgressGui(parms) ) {
            }

            if( error == null ) {
                DialogResult = DialogResult.OK;
            }
            else {
                AppHost.MainHost.Current.NotifyAboutException(error);

                DialogResult = DialogResult.None;
            }
        }

        BugTrackerImportLinkInformation buildInfo() {
            var info = new BugTrackerImportLinkInformation {
                BugTrackerAware = _bugTrackerAware,
                Issues = this.getIssues(),
                ZbtProjectID = this.getProjectID()
            };

            return info;
        }

        /// <summary>
        /// Returns the issue objects stored in Tag by addIssueToList, for the nodes that are
        /// checked.
        /// </summary>
        ZbtIssue[] getIssues() {
            return issuesTreeView.CheckedNodes.Select(
                delegate(TreeListNode item) {
                    return (ZbtIssue)item.Tag;
                }).ToArray();
        }

        /// <summary>
        /// Runs after Load, so the filter panel is already visible when the capabilities are
        /// fetched and the lists are filled.
        /// </summary>
        void  BugTrackerImportLinkForm_Shown(object sender, EventArgs e) {
            this.fillFilterPanel();
        }

        void  issuesTreeView_AfterCheckNode(object sender, NodeEventArgs e) {
            this.UpdateUI();
        }

        /// <summary>
        /// Walks only the top-level nodes. That covers every issue, because addIssueToList appends
        /// each one without a parent.
        /// </summary>
        void  buttonSelectAll_Click(object sender, EventArgs e) {
            foreach( TreeListNode node in issuesTreeView.Nodes ) {
                node.Checked = true;
            }

            UpdateUI();
        }

        void  buttonSelectNone_Click(object sender, EventArgs e) {
            foreach( TreeListNode node in issuesTreeView.Nodes ) {
                node.Checked = false;
            }

            UpdateUI();
        }

        void  buttonInvertSelection_Click(object sender, EventArgs e) {
            foreach( TreeListNode node in issuesTreeView.Nodes ) {
                node.Checked = !node.Checked;
            }

            UpdateUI();
        }

        /// <summary>
        /// UpdateUI enables this button only when exactly one node is selected, so FirstNode is
        /// that node and its Tag holds the issue.
        /// </summary>
        void  buttonIssueDetails_Click(object sender, EventArgs e) {
            BugTrackerApi.Common.Objects.ZbtIssue item = (BugTrackerApi.Common.Objects.ZbtIssue)issuesTreeView.SelectedNodes.FirstNode.Tag;

            using( Helper.ObjectInspectorForm f = new Helper.ObjectInspectorForm(
                       Properties.Resources.IssueDetails,
                       item)) {
                f.ShowDialog(this);
            }
        }

        void  issuesTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            UpdateUI();
        }

        void  issuesTreeView_SelectionChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        /// <summary>
        /// The panel switch happens whether or not the fetch succeeded. The choices are saved after
        /// the fetch, so the history also records filters whose fetch failed.
        /// </summary>
        void  buttonNext_Click(object sender, EventArgs e) {
            this.checkRefillIssuesList();

            this.showIssuesPanel();

            this.storeQuerySelections();
        }

        /// <summary>
        /// Although the handler name says "Saved", the designer wires it to the manual query
        /// combo's SelectedIndexChanged.
        /// </summary>
        void  filterKindSavedQueryComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        /// <summary>
        /// Each remaining handler only calls UpdateUI, so the enabled states follow every radio,
        /// text and selection change.
        /// </summary>
        void  filterKindTypeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindManualQueryCheckEdit_CheckedChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindIDsCheckEdit_CheckedChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindIDsTextEdit_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        void  filterKindTitleCheckEdit_CheckedChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindTitleTextEdit_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindTitleTextEdit_TextChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindIDsTextEdit_TextChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindManualQueryComboBox_TextChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindStoredQueryCheckEdit_CheckedChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindStoredQueryComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }

        void  filterKindStoredQueryComboBox_TextChanged(object sender, EventArgs e) {
            this.UpdateUI();
        }
    }
}
