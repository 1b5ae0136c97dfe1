/*
 * Runs a text search over the current project on a BackgroundWorker, lists the hits in a grid, and
 * lets the user pick one hit to open. On Load the option lists are filled, saved control settings
 * and the previous results are restored, and the grid is bound to a BindingList. The Search button
 * builds a SearchForAllInfo from the controls and starts the worker, which passes it to
 * SearchForAllController.PerformSearch. Each progress report carries one result item, which is
 * appended on the UI thread. The _state field drives UpdateUI, and buttonSearch.Tag marks whether
 * the next click starts or stops a search. Goto loads the chosen object into ObjectToGoTo for the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExtendedControlsLibrary;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Skinning.CustomGroup;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Properties;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.Search.ForAll;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace SybeNix.Main.Search.ForAll
{
    /// <summary>
    /// SearchForm.
    /// </summary>
    public class SearchForAllForm : ExtendedFormBase
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form and outlives it: saveHistory
        /// writes a copy of the results at close, restoreHistory reloads them into the next
        /// instance, and doSearch clears it.
        /// </summary>
        private static List<SearchForAllResultItem> _lastSearchResultItems;

        /// <summary>
        /// State machine.
        /// </summary>
        private SearchForAllStateMachineState _state;

        /// <summary>
        /// Suchergebnisse in der Ergebnisliste.
        /// </summary>
        private readonly BindingList<SearchForAllResultItem> _resultItems = new BindingList<SearchForAllResultItem>();

        /// <summary>
        /// Aktuell im Baum gewählte Objekt.
        /// </summary>
        private Runtime.Code.BusinessLogic.Hierarchy.IHierarchy _currentlySelectedObjectInTree;

        /// <summary>
        /// Controls and components created and wired in InitializeComponent.
        /// </summary>
        private IContainer components;
        private MySimpleButton buttonGoto;
        private MySimpleButton buttonSearch;
        private MySimpleButton buttonClose;
        /// <summary>
        /// Set up in InitializeComponent to report progress and accept cancellation, with DoWork,
        /// ProgressChanged and RunWorkerCompleted hooked there.
        /// </summary>
        private BackgroundWorker scanningBackgroundWorker;
        private MyGroupControl configurationGroupBox;
        private MyCheckEdit wholeWordsCheckBox;
        private MyCheckEdit caseSensitiveCheckBox;
        private MyLabelControl label2;
        private MyPanelControl panel1;
        private MyComboBoxEdit searchInComboBox;
        /// <summary>
        /// Keeps the entered search texts as history in the project's per-user dynamic settings.
        /// </summary>
        private HistoryComboBox searchForComboBox;
        private EnumComboBox reviewStateComboBox;
        private MyLabelControl reviewStateLabelControl;
        private PictureBox processingPictureBox;
        private MyGridControl resultGridControl;
        private MyGridView resultGridView;
        private GridColumn gridColumn7;
        private GridColumn gridColumn2;
        private GridColumn entailGridColumn;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;
        private Label labelSearchResultCount;

        /// <summary>
        /// Search-Form.
        /// </summary>
        public SearchForAllForm()
        {
            // Besides building the controls, this hooks Load and FormClosing, so the rest of the
            // setup happens when the form loads.
            InitializeComponent();
        }

        /// <summary>the user selected OK to go to the selected item.</summary>
        public Runtime.Code.BusinessObjects.Base.DBObjectBase ObjectToGoTo { get; private set; }

        /// <summary>
        /// Initialisieren.
        /// </summary>
        /// <param name="currentlySelectedObjectInTree">Aktuell im Baum gewählte Objekt.</param>
        public void Initialize(Runtime.Code.BusinessLogic.Hierarchy.IHierarchy currentlySelectedObjectInTree)
        {
            // Call this before the form is shown: InitiallyFillLists reads the field at Load to
            // decide whether to offer the selected-node option. With null, that option is not
            // added.
            _currentlySelectedObjectInTree = currentlySelectedObjectInTree;
        }

        /// <summary>
        /// Initiale Befüllung der Alternativ-Werte.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // In which mode to search in.
            searchInComboBox.Properties.Items.Add(new Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, SearchForAllInWhat>(Resources.SR_SearchForm_InitiallyFillLists_Globally, SearchForAllInWhat.EntireTree));
            searchInComboBox.Properties.Items.Add(new Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, SearchForAllInWhat>(Resources.SR_SearchForm_InitiallyFillLists_TestCaseLibrary, SearchForAllInWhat.AllTestCasesTree));
            searchInComboBox.Properties.Items.Add(new Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, SearchForAllInWhat>(Resources.SR_SearchForm_InitiallyFillLists_Requirements, SearchForAllInWhat.RequirementsTree));
            // The three tree options are always at indices 0 to 2. The selected-node option is
            // added as index 3 only when a node was passed to Initialize.
            if (_currentlySelectedObjectInTree != null)
            {
                searchInComboBox.Properties.Items.Add(new Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, SearchForAllInWhat>(Resources.SR_SearchForm_InitiallyFillLists_SelectedTreeNode, SearchForAllInWhat.SelectedTreeNode));
            }
            // With reviews disabled the review filter is hidden and cleared. doSearch checks the
            // same setting and then leaves ReviewState unset.
            if (MainHost.Current.CurrentProject.Settings.ReviewSettings.EnableReview)
            {
                this.reviewStateComboBox.Initialize(typeof(ReviewItemState), Resources.SR_ReportingTestRunResultDistributionForm_InitiallyFillLists_All);
            }
            else
            {
                this.reviewStateLabelControl.Visible = false;
                this.reviewStateComboBox.Visible = false;
                this.reviewStateComboBox.SelectedValue = null;
            }
        }

        /// <summary>
        /// Update User-Interface.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            // Every state sets Goto's enabled flag again, and the last line of the method narrows
            // it further to a single selected row.
            buttonGoto.Enabled = true;
            switch (_state)
            {
                case SearchForAllStateMachineState.Clean:
                    searchForComboBox.Enabled = true;
                    configurationGroupBox.Enabled = true;

                    // A null Tag is the marker buttonSearch_Click reads to start a new search
                    // rather than cancel.
                    buttonSearch.Tag = null;
                    buttonSearch.Text = Resources.SR_SearchForm_UpdateUI_Search;
                    processingPictureBox.Visible = false;
                    labelSearchResultCount.Visible = false;

                    // Search is enabled only when the trimmed text is non-empty. For example, "  "
                    // gives length 0 and disables the button.
                    buttonSearch.Enabled = searchForComboBox.Text.Trim().Length > 0;
                    buttonClose.Enabled = true;
                    buttonGoto.Enabled = true;
                    break;

                // Finished and Canceled differ from Clean only in showing the result count label.
                case SearchForAllStateMachineState.Finished:
                case SearchForAllStateMachineState.Canceled:
                    searchForComboBox.Enabled = true;
                    configurationGroupBox.Enabled = true;

                    buttonSearch.Tag = null;
                    buttonSearch.Text = Resources.SR_SearchForm_UpdateUI_Search;
                    processingPictureBox.Visible = false;
                    labelSearchResultCount.Visible = true;

                    buttonSearch.Enabled = searchForComboBox.Text.Trim().Length > 0;
                    buttonClose.Enabled = true;
                    buttonGoto.Enabled = true;
                    break;

                case SearchForAllStateMachineState.Running:
                    searchForComboBox.Enabled = false;
                    configurationGroupBox.Enabled = false;

                    // A non-null Tag makes the next click on the same button cancel, and its
                    // caption switches to Stop.
                    buttonSearch.Tag = new object();
                    buttonSearch.Text = Resources.SR_SearchForm_UpdateUI_Stop;
                    processingPictureBox.Visible = true;
                    labelSearchResultCount.Visible = false;

                    buttonSearch.Enabled = true;
                    // Close is disabled while the worker runs, and searchForm_FormClosing also
                    // refuses to close in this state.
                    buttonClose.Enabled = false;
                    buttonGoto.Enabled = false;
                    break;

                // Tag and Text are left unchanged, so the button keeps its Stop caption but stays
                // disabled until the Canceled state restores it.
                case SearchForAllStateMachineState.Canceling:
                    searchForComboBox.Enabled = false;
                    configurationGroupBox.Enabled = false;
                    processingPictureBox.Visible = false;
                    labelSearchResultCount.Visible = false;

                    buttonSearch.Enabled = false;
                    buttonClose.Enabled = false;
                    buttonGoto.Enabled = false;
                    break;

                default:
                    // Any new state value needs its own case here, or every UpdateUI call throws.
                    throw new Exception(string.Format("Unknown state '{0}'.", _state));
            }
            // MultiSelect is on in the grid, so for example two selected rows disable Goto.
            // buttonGoto_Click only ever reads the first selected row.
            buttonGoto.Enabled = buttonGoto.Enabled && resultGridView.GetSelectedDataRowCount() == 1;
        }

        /// <summary>
        /// Load-Event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void searchForm_Load(object sender, EventArgs e)
        {
            // Lists are filled before the saved state is restored, so the restored selections have
            // items to point at. UpdateUI runs last to match the controls to the current state.
            InitiallyFillLists();
            restoreHistory();

            CenterToParent();
            
            FillItemToControls();

            UpdateUI();
        }

        /// <summary>
        /// Fill dynamic settings.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Binding to the BindingList lets rows added later by ProgressChanged appear in the
            // grid without rebinding.
            resultGridControl.DataSource = _resultItems;
        }

        /// <summary>
        /// Statuswerte laden.
        /// </summary>
        private void restoreHistory()
        {
            this.RestoreState();
            
            // The search text history and its state are read from the project's per-user dynamic
            // settings, the same store saveHistory writes to.
            searchForComboBox.LoadHistory(AppHost.MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
            searchForComboBox.RestoreState(AppHost.MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
            searchInComboBox.RestoreState(null);
            this.reviewStateComboBox.RestoreState();
            caseSensitiveCheckBox.RestoreState(null);
            wholeWordsCheckBox.RestoreState(null);

            // Turns a missing selection (-1) into 0, so the first option, searching the whole
            // tree, is used when nothing was restored.
            searchInComboBox.SelectedIndex = Math.Max(0, searchInComboBox.SelectedIndex);

            // Shows the results left by the previous instance of the form. The field is null until
            // a form has been closed once.
            _lastSearchResultItems?.ForEach(_resultItems.Add);
        }

        /// <summary>
        /// Form wird gerade geschlossen habe.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void searchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the worker is running or cancelling. Settings and results
            // are saved only on a close that goes ahead.
            if (_state == SearchForAllStateMachineState.Running || _state == SearchForAllStateMachineState.Canceling)
            {
                e.Cancel = true;
            }
            else
            {
                saveHistory();
            }
        }

        /// <summary>
        /// Statuswerte speichern.
        /// </summary>
        private void saveHistory()
        {
            this.SaveState();

            searchForComboBox.SaveHistory(AppHost.MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
            searchForComboBox.SaveState(AppHost.MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
            searchInComboBox.SaveState(null);
            this.reviewStateComboBox.SaveState();
            caseSensitiveCheckBox.SaveState(null);
            wholeWordsCheckBox.SaveState(null);

            // Copies the items into a fresh list that the next instance reads in restoreHistory.
            _lastSearchResultItems = new List<SearchForAllResultItem>();
            _lastSearchResultItems.AddRange(_resultItems);
        }

        /// <summary>
        /// Gehe zum Test-Fall.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Takes the first selected row. UpdateUI enables this button only when exactly one row
            // is selected. buttonGoto has DialogResult OK, so the form closes after this handler
            // and the caller then reads ObjectToGoTo.
            SearchForAllResultItem searchItem = (SearchForAllResultItem)resultGridView.GetRow(resultGridView.GetSelectedRows()[0]);

            // Loads the full object from the project by the hit's ID and table name.
            ObjectToGoTo = MainHost.Current.CurrentProject.LoadDynamicDBObject(searchItem.ID, searchItem.TableName);
        }

        /// <summary>
        /// Hintergrundthread dafür ist suchende Threads.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void scanningBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so it touches no controls. That is why doSearch reads all
            // control values beforehand on the UI thread.
            var worker = (BackgroundWorker)sender;
            var parameter = (SearchForAllInfo)e.Argument;

            try
            {
                // OperationCanceledException is turned into e.Cancel, so RunWorkerCompleted sees a
                // cancel rather than an error. Any other exception reaches RunWorkerCompleted as
                // e.Error.
                SearchForAllController.PerformSearch(worker, parameter, MainHost.Current.CurrentProject);
            }
            catch (OperationCanceledException)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Suche durchführen.
        /// </summary>
        private void doSearch()
        {
            // Copies every search option from the controls into one info object before the worker
            // starts.
            SearchForAllInfo info = new SearchForAllInfo();
            info.SearchFor = searchForComboBox.Text;
            info.CurrentlySelectedObjectInTree = _currentlySelectedObjectInTree;
            var selected = (Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<string, SearchForAllInWhat>)searchInComboBox.SelectedItem;
            info.SearchIn = selected.Item2;
            if (MainHost.Current.CurrentProject.Settings.ReviewSettings.EnableReview)
            {
                // A null selection means no review filter, so ReviewState keeps its default.
                if (reviewStateComboBox.SelectedValue != null)
                {
                    info.ReviewState = (ReviewItemState)reviewStateComboBox.SelectedValue;
                }
            }
            info.SearchCaseSensitive = caseSensitiveCheckBox.Checked;
            info.SearchWholeWords = wholeWordsCheckBox.Checked;

            // Empties both the static list and the bound list, so the grid starts empty and only
            // this run's hits are saved at close.
            _lastSearchResultItems?.Clear();
            _resultItems.Clear();
            // The worker is never busy here: while a search runs, the same button is in Stop mode
            // and never reaches doSearch.
            scanningBackgroundWorker.RunWorkerAsync(info);
        }

        /// <summary>
        /// Background changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void scanningBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, so adding to the bound
            // list updates the grid from the UI thread.
            var item = (SearchForAllResultItem)e.UserState;
            _resultItems.Add(item);
        }

        /// <summary>
        /// Background fertig.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void scanningBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Picks the text from the grid's row count. With 0 the NoTestCasesFound text is
                // used, with 1 the result is "1 " plus the singular text, and with 5 it is "5 "
                // plus the plural text.
                labelSearchResultCount.Text = resultGridView.RowCount == 0 ? Resources.NoTestCasesFound 
                    : resultGridView.RowCount == 1 ? $"{resultGridView.RowCount} {Resources.TestCaseFound}"
                    : $"{resultGridView.RowCount} {Resources.TestCasesFound}";

                // Only a search that ended normally adds the text to the history.
                if (!e.Cancelled && e.Error == null)
                {
                    searchForComboBox.AddHistoryItem();
                }
                // Logs the error and rethrows it wrapped. The finally block still resets the state
                // and the UI first.
                if (e.Error != null)
                {
                    Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogError("Error during background searching.", e.Error);
                    throw new ApplicationException(Resources.SR_SearchForm_scanningBackgroundWorkerRunWorkerCompleted_ErrorDuringBackgroundSearching, e.Error);
                }
            }
            finally
            {
                // The state is set to Finished even after a cancel. In that case
                // buttonSearch_Click sets Canceled once its wait loop ends.
                _state = SearchForAllStateMachineState.Finished;
                UpdateUI();
            }
        }
        
        /// <summary>
        /// Suche starten oder abbrechen.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            if (buttonSearch.Tag == null)
            {
                _state = SearchForAllStateMachineState.Running;
                UpdateUI();

                doSearch();
            }
            else
            {
                // Blocks in a loop that pumps messages with DoEvents every 100 ms until the worker
                // stops. The pumping lets RunWorkerCompleted and any pending ProgressChanged
                // events run during the wait.
                _state = SearchForAllStateMachineState.Canceling;
                UpdateUI();

                scanningBackgroundWorker.CancelAsync();
                while (scanningBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                // Runs after RunWorkerCompleted has set Finished, so the final state is Canceled,
                // with the count label shown and Search enabled again.
                _state = SearchForAllStateMachineState.Canceled;
                UpdateUI();
            }
        }

        /// <summary>
        /// Doppelklick auf das Ergebnis.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">e.</param>
        private void resultGridView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes Goto's enabled state for the current selection before checking it.
            // PerformClick then runs the Goto handler and applies its OK result.
            UpdateUI();
            if (buttonGoto.Enabled)
            {
                buttonGoto.PerformClick();
            }
        }

        /// <summary>
        /// Dynamisch ändern der History.
        /// </summary>
        /// <param name="sender">Absender dieses Events.</param>
        /// <param name="e">Leeres.</param>
        private void searchForComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK a selection in this combobox is like entering something.
            UpdateUI();
        }

        /// <summary>
        /// Dynamisch ändern der History.
        /// </summary>
        /// <param name="sender">Absender dieses Events.</param>
        /// <param name="e">Leeres.</param>
        private void searchForComboBox_TextUpdate(object sender, EventArgs e)
        {
            // Hooked to EditValueChanged, so the Search button's enabled state follows the text as
            // it is typed.
            UpdateUI();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the non-control parts such as the BarManager, and is null if
            // InitializeComponent did not run.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchForAllForm));
            buttonGoto = new MySimpleButton();
            buttonSearch = new MySimpleButton();
            buttonClose = new MySimpleButton();
            scanningBackgroundWorker = new BackgroundWorker();
            configurationGroupBox = new MyGroupControl();
            reviewStateComboBox = new EnumComboBox();
            reviewStateLabelControl = new MyLabelControl();
            searchInComboBox = new MyComboBoxEdit();
            wholeWordsCheckBox = new MyCheckEdit();
            caseSensitiveCheckBox = new MyCheckEdit();
            label2 = new MyLabelControl();
            panel1 = new MyPanelControl();
            resultGridControl = new MyGridControl();
            resultGridView = new MyGridView();
            gridColumn7 = new GridColumn();
            gridColumn2 = new GridColumn();
            entailGridColumn = new GridColumn();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            processingPictureBox = new PictureBox();
            searchForComboBox = new HistoryComboBox();
            barManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonMenuImport = new BarButtonItem();
            buttonMenuLink = new BarButtonItem();
            labelSearchResultCount = new Label();
            ((ISupportInitialize)configurationGroupBox).BeginInit();
            configurationGroupBox.SuspendLayout();
            ((ISupportInitialize)searchInComboBox.Properties).BeginInit();
            ((ISupportInitialize)wholeWordsCheckBox.Properties).BeginInit();
            ((ISupportInitialize)caseSensitiveCheckBox.Properties).BeginInit();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)resultGridControl).BeginInit();
            ((ISupportInitialize)resultGridView).BeginInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((ISupportInitialize)processingPictureBox).BeginInit();
            ((ISupportInitialize)searchForComboBox.Properties).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            SuspendLayout();
            // 
            // buttonGoto
            // 
            resources.ApplyResources(buttonGoto, "buttonGoto");
            buttonGoto.Appearance.Font = (Font)resources.GetObject("buttonGoto.Appearance.Font");
            buttonGoto.Appearance.Options.UseFont = true;
            buttonGoto.DialogResult = DialogResult.OK;
            buttonGoto.Image = (Image)resources.GetObject("buttonGoto.Image");
            buttonGoto.Name = "buttonGoto";
            buttonGoto.WantDrawFocusRectangle = true;
            buttonGoto.Click += buttonGoto_Click;
            // 
            // buttonSearch
            // 
            resources.ApplyResources(buttonSearch, "buttonSearch");
            buttonSearch.Appearance.Font = (Font)resources.GetObject("buttonSearch.Appearance.Font");
            buttonSearch.Appearance.Options.UseFont = true;
            buttonSearch.Name = "buttonSearch";
            buttonSearch.WantDrawFocusRectangle = true;
            buttonSearch.Click += buttonSearch_Click;
            // 
            // buttonClose
            // 
            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.Appearance.Font = (Font)resources.GetObject("buttonClose.Appearance.Font");
            buttonClose.Appearance.Options.UseFont = true;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Name = "buttonClose";
            buttonClose.WantDrawFocusRectangle = true;
            // 
            // scanningBackgroundWorker
            // 
            scanningBackgroundWorker.WorkerReportsProgress = true;
            scanningBackgroundWorker.WorkerSupportsCancellation = true;
            scanningBackgroundWorker.DoWork += scanningBackgroundWorker_DoWork;
            scanningBackgroundWorker.ProgressChanged += scanningBackgroundWorker_ProgressChanged;
            scanningBackgroundWorker.RunWorkerCompleted += scanningBackgroundWorker_RunWorkerCompleted;
            // 
            // configurationGroupBox
            // 
            resources.ApplyResources(configurationGroupBox, "configurationGroupBox");
            configurationGroupBox.Controls.Add(reviewStateComboBox);
            configurationGroupBox.Controls.Add(reviewStateLabelControl);
            configurationGroupBox.Controls.Add(searchInComboBox);
            configurationGroupBox.Controls.Add(wholeWordsCheckBox);
            configurationGroupBox.Controls.Add(caseSensitiveCheckBox);
            configurationGroupBox.Controls.Add(label2);
            configurationGroupBox.HasPadding = true;
            configurationGroupBox.Name = "configurationGroupBox";
            // 
            // reviewStateComboBox
            // 
            reviewStateComboBox.Appearance.Font = (Font)resources.GetObject("reviewStateComboBox.Appearance.Font");
            reviewStateComboBox.Appearance.Options.UseFont = true;
            resources.ApplyResources(reviewStateComboBox, "reviewStateComboBox");
            reviewStateComboBox.Name = "reviewStateComboBox";
            reviewStateComboBox.SelectedIndex = -1;
            // 
            // reviewStateLabelControl
            // 
            reviewStateLabelControl.Appearance.Font = (Font)resources.GetObject("reviewStateLabelControl.Appearance.Font");
            reviewStateLabelControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(reviewStateLabelControl, "reviewStateLabelControl");
            reviewStateLabelControl.Name = "reviewStateLabelControl";
            // 
            // searchInComboBox
            // 
            resources.ApplyResources(searchInComboBox, "searchInComboBox");
            searchInComboBox.Name = "searchInComboBox";
            searchInComboBox.Properties.Appearance.Font = (Font)resources.GetObject("searchInComboBox.Properties.Appearance.Font");
            searchInComboBox.Properties.Appearance.Options.UseFont = true;
            searchInComboBox.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("searchInComboBox.Properties.Buttons"))
            });
            searchInComboBox.Properties.DropDownRows = 20;
            searchInComboBox.Properties.NullValuePrompt = resources.GetString("searchInComboBox.Properties.NullValuePrompt");
            searchInComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // wholeWordsCheckBox
            // 
            resources.ApplyResources(wholeWordsCheckBox, "wholeWordsCheckBox");
            wholeWordsCheckBox.Name = "wholeWordsCheckBox";
            wholeWordsCheckBox.Properties.Appearance.Font = (Font)resources.GetObject("wholeWordsCheckBox.Properties.Appearance.Font");
            wholeWordsCheckBox.Properties.Appearance.Options.UseFont = true;
            wholeWordsCheckBox.Properties.AutoWidth = true;
            wholeWordsCheckBox.Properties.Caption = resources.GetString("wholeWordsCheckBox.Properties.Caption");
            // 
            // caseSensitiveCheckBox
            // 
            resources.ApplyResources(caseSensitiveCheckBox, "caseSensitiveCheckBox");
            caseSensitiveCheckBox.Name = "caseSensitiveCheckBox";
            caseSensitiveCheckBox.Properties.Appearance.Font = (Font)resources.GetObject("caseSensitiveCheckBox.Properties.Appearance.Font");
            caseSensitiveCheckBox.Properties.Appearance.Options.UseFont = true;
            caseSensitiveCheckBox.Properties.AutoWidth = true;
            caseSensitiveCheckBox.Properties.Caption = resources.GetString("caseSensitiveCheckBox.Properties.Caption");
            // 
            // label2
            // 
            label2.Appearance.Font = (Font)resources.GetObject("label2.Appearance.Font");
            label2.Appearance.Options.UseFont = true;
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = (Color)resources.GetObject("panel1.Appearance.BackColor");
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = BorderStyles.NoBorder;
            panel1.Controls.Add(labelSearchResultCount);
            panel1.Controls.Add(resultGridControl);
            panel1.Controls.Add(processingPictureBox);
            panel1.Controls.Add(searchForComboBox);
            panel1.Controls.Add(configurationGroupBox);
            panel1.Controls.Add(buttonClose);
            panel1.Controls.Add(buttonSearch);
            panel1.Controls.Add(buttonGoto);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // resultGridControl
            // 
            resources.ApplyResources(resultGridControl, "resultGridControl");
            resultGridControl.MainView = resultGridView;
            resultGridControl.Name = "resultGridControl";
            resultGridControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1 });
            resultGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { resultGridView });
            // 
            // resultGridView
            // 
            resultGridView.Columns.AddRange(new GridColumn[] { gridColumn7, gridColumn2, entailGridColumn });
            resources.ApplyResources(resultGridView, "resultGridView");
            resultGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            resultGridView.GridControl = resultGridControl;
            resultGridView.Name = "resultGridView";
            resultGridView.OptionsBehavior.AllowIncrementalSearch = true;
            resultGridView.OptionsBehavior.AutoExpandAllGroups = true;
            resultGridView.OptionsBehavior.Editable = false;
            resultGridView.OptionsCustomization.AllowFilter = false;
            resultGridView.OptionsCustomization.AllowGroup = false;
            resultGridView.OptionsDetail.EnableMasterViewMode = false;
            resultGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            resultGridView.OptionsSelection.MultiSelect = true;
            resultGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
            resultGridView.OptionsView.ShowGroupPanel = false;
            resultGridView.OptionsView.ShowIndicator = false;
            resultGridView.DoubleClick += resultGridView_DoubleClick;
            resultGridView.SelectionChanged += (s, args) => UpdateUI();
            // 
            // gridColumn7
            // 
            resources.ApplyResources(gridColumn7, "gridColumn7");
            gridColumn7.FieldName = "Name";
            gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "UserReadableType";
            gridColumn2.Name = "gridColumn2";
            // 
            // entailGridColumn
            // 
            resources.ApplyResources(entailGridColumn, "entailGridColumn");
            entailGridColumn.FieldName = "Path";
            entailGridColumn.Name = "entailGridColumn";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            repositoryItemCheckEdit1.CheckStyle = CheckStyles.UserDefined;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            repositoryItemCheckEdit1.PictureChecked = (Image)resources.GetObject("repositoryItemCheckEdit1.PictureChecked");
            repositoryItemCheckEdit1.PictureUnchecked = (Image)resources.GetObject("repositoryItemCheckEdit1.PictureUnchecked");
            // 
            // processingPictureBox
            // 
            resources.ApplyResources(processingPictureBox, "processingPictureBox");
            processingPictureBox.Name = "processingPictureBox";
            processingPictureBox.TabStop = false;
            // 
            // searchForComboBox
            // 
            resources.ApplyResources(searchForComboBox, "searchForComboBox");
            searchForComboBox.ControlValue = "";
            searchForComboBox.Name = "searchForComboBox";
            searchForComboBox.Properties.Appearance.Font = (Font)resources.GetObject("searchForComboBox.Properties.Appearance.Font");
            searchForComboBox.Properties.Appearance.Options.UseFont = true;
            searchForComboBox.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("searchForComboBox.Properties.Buttons"))
            });
            searchForComboBox.Properties.DropDownRows = 20;
            searchForComboBox.Properties.NullValuePrompt = resources.GetString("searchForComboBox.Properties.NullValuePrompt");
            searchForComboBox.SelectedIndexChanged += searchForComboBox_SelectedIndexChanged;
            searchForComboBox.EditValueChanged += searchForComboBox_TextUpdate;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonMenuImport, buttonMenuLink });
            barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // buttonMenuImport
            // 
            resources.ApplyResources(buttonMenuImport, "buttonMenuImport");
            buttonMenuImport.Id = 0;
            buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            resources.ApplyResources(buttonMenuLink, "buttonMenuLink");
            buttonMenuLink.Id = 1;
            buttonMenuLink.Name = "buttonMenuLink";
            // 
            // labelSearchResultCount
            // 
            resources.ApplyResources(labelSearchResultCount, "labelSearchResultCount");
            labelSearchResultCount.Name = "labelSearchResultCount";
            // 
            // SearchForAllForm
            // 
            AcceptButton = buttonSearch;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonClose;
            resources.ApplyResources(this, "$this");
            Controls.Add(panel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MinimizeBox = false;
            Name = "SearchForAllForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += searchForm_FormClosing;
            Load += searchForm_Load;
            ((ISupportInitialize)configurationGroupBox).EndInit();
            configurationGroupBox.ResumeLayout(false);
            configurationGroupBox.PerformLayout();
            ((ISupportInitialize)searchInComboBox.Properties).EndInit();
            ((ISupportInitialize)wholeWordsCheckBox.Properties).EndInit();
            ((ISupportInitialize)caseSensitiveCheckBox.Properties).EndInit();
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)resultGridControl).EndInit();
            ((ISupportInitialize)resultGridView).EndInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((ISupportInitialize)processingPictureBox).EndInit();
            ((ISupportInitialize)searchForComboBox.Properties).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
