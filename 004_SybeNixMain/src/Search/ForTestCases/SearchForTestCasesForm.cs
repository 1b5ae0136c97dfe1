/*
 * Runs a text search for test cases on a background worker and shows the resulting table in a
 * grid, from which the user can pick exactly one row to open. A state value drives UpdateUI, which
 * switches the controls between idle and busy layouts; the search button starts or stops the
 * search depending on that state. The result table is static, so a reopened form binds the
 * previous result in FillItemToControls. Attribute columns from the project's default test-case
 * attribute style are appended as unbound grid columns. Search history, form state and grid layout
 * are restored on load and saved on close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Grid;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Search.ForTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.RuntimeWindowsMain.Code.UI;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.Search.ForTestCases
{
	public partial class SearchForTestCasesForm 
	    :
		Helper.Base.ExtendedFormBase
	{
	    #region fields

	    /// <summary>
	    /// Static, so it is shared by every instance of the form; it is null from the start of a
	    /// search until the worker assigns a result.
	    /// </summary>
	    private static DataTable _lastResult;
	    
		/// <summary>
		/// Turned off by restoreGridLayout while a layout is being applied, so saveGridLayout
		/// writes nothing during that time.
		/// </summary>
		private bool _canSaveGridLayout ;
		private SearchForTestCasesStateMachineState _state;
        
        /// <summary>
        /// Per-instance guard: attribute columns are added at most once per form, even if several
        /// searches complete.
        /// </summary>
        private bool _everAddedAttributeColumns;

	    #endregion

	    public SearchForTestCasesForm()
		{
			_canSaveGridLayout = true;
            InitializeComponent();
            // Skipped in the designer so the settings chain through MainHost is only read at
            // runtime.
            if ( ! DesignMode )
            {
                testCasesGridView.OptionsView.ShowAutoFilterRow = MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.ShowColumnFilterOnTestCaseGrids;
            }
		}

		#region Properties

		/// <summary>
		/// Set by buttonGoto_Click to the object loaded for the chosen row; it stays null if Goto
		/// was never clicked.
		/// </summary>
		public DBObjectBase ObjectToGoTo{get ; private set ; }

		#endregion 

		public void Initialize()
		{
		}

		/// <summary>
		/// Maps the current state onto the controls. Unknown states throw, and the last line adds a
		/// rule that Goto also needs exactly one selected grid row.
		/// </summary>
		public override void UpdateUI()
		{
		    base.UpdateUI();

		    buttonGoto.Enabled = true;

		    switch (_state)
		    {
		            #region wait for user action states

                case SearchForTestCasesStateMachineState.InitialSearchDone:

                    searchForComboBox.Enabled = true;

                    // A null Tag tells buttonSearch_Click the button is in "Search" mode.
                    buttonSearch.Tag = null;
                    buttonSearch.Text = Properties.Resources.SR_SearchForm_UpdateUI_Search;

                    processingPictureBox.Visible = false;
                    // Hidden because no search has run in this session yet.
                    labelSearchResultCount.Visible = false;

                    buttonSearch.Enabled = true;
		            buttonClose.Enabled = true;
		            buttonGoto.Enabled = true;
                    
		            break;

                case SearchForTestCasesStateMachineState.UserStoppedSearching:
                case SearchForTestCasesStateMachineState.SearchFinished:

                    searchForComboBox.Enabled = true;
                   
		            buttonSearch.Tag = null;
                    buttonSearch.Text = Properties.Resources.SR_SearchForm_UpdateUI_Search;

                    processingPictureBox.Visible = false;
                    labelSearchResultCount.Visible = true;

                    buttonSearch.Enabled = true;
                    buttonClose.Enabled = true;
                    buttonGoto.Enabled = true;

                    break;

                    #endregion

                    #region busy states

                case SearchForTestCasesStateMachineState.SearchProgress:

                    searchForComboBox.Enabled = false;

                    // Any non-null Tag switches buttonSearch_Click to its stop branch.
                    buttonSearch.Tag = new object();
                    buttonSearch.Text = Properties.Resources.SR_SearchForm_UpdateUI_Stop;

                    processingPictureBox.Visible = true;
                    labelSearchResultCount.Visible = false;

                    buttonSearch.Enabled = true;
                    buttonClose.Enabled = false;
                    buttonGoto.Enabled = false;

                    break;

                // The Tag is left non-null here; it is cleared once the stop completes and
                // UserStoppedSearching resets it.
                case SearchForTestCasesStateMachineState.NearSearchStop:

                    searchForComboBox.Enabled = false;

                    processingPictureBox.Visible = false;
                    labelSearchResultCount.Visible = true;

                    buttonSearch.Enabled = false;
                    buttonClose.Enabled = false;
                    buttonGoto.Enabled = false;


                    break;

                    #endregion

                default:
                    throw new Exception(String.Format("Unknown state '{0}'.", this._state));
		    }
		    
            // For example, with two rows selected Goto stays disabled even in an idle state.
            buttonGoto.Enabled = buttonGoto.Enabled && testCasesGridView.GetSelectedDataRowCount() == 1;
		}

	    private void SearchForTestCasesForm_Load(object sender, EventArgs e)
		{
		    // Lists and saved history are loaded before FillItemToControls, which binds any
		    // earlier result and then restores the grid layout.
		    InitiallyFillLists();

		    restoreHistory();

			CenterToParent();
			FillItemToControls();
            UpdateUI();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
		    
			// Binds the result left by an earlier instance, or null if no search has completed.
			testCasesGridControl.DataSource = _lastResult;

            // The count comes from the view, so it reflects active filters. 0 rows shows
            // NoTestCasesFound, 1 row gives "1 " plus TestCaseFound, and 5 rows give "5 " plus
            // TestCasesFound.
            labelSearchResultCount.Text = testCasesGridView.RowCount == 0
                                                ? Properties.Resources.NoTestCasesFound
                                                : testCasesGridView.RowCount == 1
                                                    ? string.Format("{0} {1}", testCasesGridView.RowCount, Properties.Resources.TestCaseFound)
                                                    : string.Format("{0} {1}", testCasesGridView.RowCount, Properties.Resources.TestCasesFound);

			// Columns are added before the layout is restored, so the restored layout can find the
			// attribute columns already in place.
			addAttributeColumnsToDataView() ;

		    restoreGridLayout() ;
		}

	    #region History

        private void restoreHistory()
        {
            WinFormsPersistanceHelper.RestoreState(this);

            searchForComboBox.LoadHistory(MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
            searchForComboBox.RestoreState(MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
        }

        private void SearchForTestCasesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //
            // On form being closed (programaticaly by form back then UI state on delete) 
            // we want to make shure everything saved well.
            //

            if (
                (this._state == SearchForTestCasesStateMachineState.SearchProgress) 
                || (this._state == SearchForTestCasesStateMachineState.NearSearchStop)
                )
            {
                // Closing is refused while a search runs or is being stopped. History and layout
                // are then saved only on a close that goes ahead.
                e.Cancel = true; 
                return;
            }

            saveHistory();
        }

        private void saveHistory()
        {
            WinFormsPersistanceHelper.SaveState(this);

            searchForComboBox.SaveHistory(MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
            searchForComboBox.SaveState(MainHost.Current.CurrentProject.Settings.DynamicSettingsUser);
            
            this.saveGridLayout();
        }

        #endregion

	    private void buttonGoto_Click(object sender, EventArgs e)
		{
		    // Reads the "TestCase" column of the first selected row. UpdateUI allows Goto only
		    // when exactly one row is selected, so index 0 is that row.
		    TestCase tc = (TestCase) ((DataRowView)testCasesGridView.GetRow(testCasesGridView.GetSelectedRows()[0]))["TestCase"];
		    // Reloads the object by ID and table name so the caller gets it through ObjectToGoTo;
		    // the designer gives this button DialogResult.OK.
		    this.ObjectToGoTo = MainHost.Current.CurrentProject.LoadDynamicDBObject(tc.ID, tc.TableName);
		}

		#region Do Search


        private void doSearch()
        {
            // Only the combo box text is passed to the worker; the worker does not touch the
            // controls.
            var searchInfo = new SearchForTestCasesInfo
                         {
                             SearchFor = searchForComboBox.Text
                         };

            // Cleared first, so a cancelled or failed search leaves no stale table in _lastResult.
            _lastResult = null;

            this.scanningBackgroundWorker.RunWorkerAsync(searchInfo);
        }

        private void scanningBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var backgroundWorker = (BackgroundWorker)sender;
			var searchInfo = (SearchForTestCasesInfo)e.Argument;

			try
			{
				// Runs on the worker thread and writes the shared static field. The worker is
				// passed in, and an OperationCanceledException from the search becomes a cancelled
				// result instead of an error.
				_lastResult = new SearchForTestCasesController().PerformSearch(backgroundWorker, searchInfo, MainHost.Current.CurrentProject, 100);
			}
			catch (OperationCanceledException)
			{
				// Setting Cancel makes RunWorkerCompletedEventArgs.Cancelled true, so the
				// completion handler skips binding and history.
				e.Cancel = true;
			}
		}

		private void scanningBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
            // nothing to do 
		}

		/// <summary>
		/// Runs on the UI thread. Only a search that was neither cancelled nor failed is added to
		/// the combo box history and bound to the grid.
		/// </summary>
		private void scanningBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            try
            {
                if (!e.Cancelled && e.Error == null)
                {
                    searchForComboBox.AddHistoryItem();

                    testCasesGridControl.DataSource = _lastResult;

                    labelSearchResultCount.Text = testCasesGridView.RowCount == 0
                                                      ? Properties.Resources.NoTestCasesFound
                                                      : testCasesGridView.RowCount == 1
                                                            ? string.Format("{0} {1}", testCasesGridView.RowCount, Properties.Resources.TestCaseFound)
                                                            : string.Format("{0} {1}", testCasesGridView.RowCount, Properties.Resources.TestCasesFound);

                    addAttributeColumnsToDataView();
                }

                if (e.Error != null)
                {
                    LogCentral.Current.LogError("Error during background searching.", e.Error);
                    // The error is logged and then rethrown wrapped in a localized message; the
                    // finally block still runs first.
                    throw new ApplicationException(Properties.Resources.SR_SearchForm_scanningBackgroundWorkerRunWorkerCompleted_ErrorDuringBackgroundSearching, e.Error);
                }
            }
            finally
            {
                // Runs on success, cancel and error alike, so the controls always leave the busy
                // layout. After a stop, buttonSearch_Click then overwrites this state with
                // UserStoppedSearching.
                _state = SearchForTestCasesStateMachineState.SearchFinished;
                UpdateUI();
            }
		}

	    #endregion

	    #region Save/Restore Grid layout

		private void saveGridLayout()
		{
		    if (this._canSaveGridLayout && MainHost.Current.CurrentProject != null)
		    {
		        // Data settings are stored too, so filters and sorting are kept with the column
		        // layout under the "searchForTestCasesGrid" key.
		        var gridState = new XtraGridState(testCasesGridView)
		                            .SetStoreDataSettings(true);

		        gridState.PersistsState("searchForTestCasesGrid");
		    }
		}

        private void restoreGridLayout()
        { 
            if ( MainHost.Current.CurrentProject == null )
                return ;

            // Saves and restores the flag instead of setting it to true, so a disabled flag stays
            // disabled after the restore.
            var oldCanSaveGridLayout = _canSaveGridLayout ;
            _canSaveGridLayout = false;
            var gridState = new XtraGridState(testCasesGridView)
                                .SetStoreDataSettings(true);
            gridState.RestoreState("searchForTestCasesGrid");
            _canSaveGridLayout = oldCanSaveGridLayout;
        }

		#endregion

	    private void buttonSearch_Click(object sender, EventArgs e)
		{
		    //
            // Button accts as "Stop" now.
            //      

		    if (buttonSearch.Tag == null)
		    {
                // user is not seraching , start it
                
		        _state = SearchForTestCasesStateMachineState.SearchProgress ;
                // The busy layout is shown before the worker starts, which disables the input box
                // and the close and Goto buttons.
                UpdateUI() ;

                doSearch();
		    }
            else
            { 
                // user is in middle of seraching, stop it

                _state = SearchForTestCasesStateMachineState.NearSearchStop ;
                UpdateUI() ;

                // Requests cancellation, then waits on the UI thread. The worker's completion is
                // posted to this thread's message loop, so DoEvents must pump messages or IsBusy
                // would never turn false. The form polls about every 100 ms.
                scanningBackgroundWorker.CancelAsync();
                while (scanningBackgroundWorker.IsBusy)
                {// about .1s delay 
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                // Set after RunWorkerCompleted has already set SearchFinished; both states give
                // the same idle layout with the count visible.
                _state = SearchForTestCasesStateMachineState.UserStoppedSearching ;
                UpdateUI() ;
            }    
        }

		private void resultGridView_DoubleClick(object sender, EventArgs e)
		{
			// Refreshes the single-selection check so the double-click only opens a row when Goto
			// would be allowed.
			UpdateUI();
		    if ( buttonGoto.Enabled )
		    {
		        // Behaves like a real click, so the Goto handler runs and the button's dialog
		        // result applies.
		        buttonGoto.PerformClick() ;
		    }
		}

		private void searchForComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void searchForComboBox_TextUpdate(object sender, EventArgs e)
		{
			UpdateUI();
		}

        #region Attribute columns

        // All this attributes-columns stuff is using grid's unbound support

        /// <summary>
        /// Add attribute columns to the grid (token out of active defalt attribute style)
        /// </summary>
        private void addAttributeColumnsToDataView()
        {
			// Set before the style lookup, so a missing default style is not looked up again in
			// this form.
			if (_everAddedAttributeColumns) return ; // Doing it twice, even after call to clear deosn't seem to work - too much smoke in to the system... :/
			_everAddedAttributeColumns = true ;

            var activeDefaultStyle = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(AttributeStyleFor.TestCase);
            if (null == activeDefaultStyle)
                return;

            // Each displayable field adds one unbound column whose FieldName is the field name.
            // Date and Check get typed editors, and every other known type, DateTime included, is
            // shown as a string.
            foreach (AttributeStyleField field in activeDefaultStyle.ListDisplayableFields)
            {
                switch (field.FieldType)
                {
                    case AttributeStyleFieldType.Date:

                        addDateAttributeToDataView(field);

                        break;

                    case AttributeStyleFieldType.Check:

                        addCheckAttributeToDataView(field);

                        break;


                    case AttributeStyleFieldType.String:
                    case AttributeStyleFieldType.NumberRange:
                    case AttributeStyleFieldType.StringList:
                    case AttributeStyleFieldType.Bugtracker:
                    case AttributeStyleFieldType.MultilineString:
                    case AttributeStyleFieldType.Formula:
                    case AttributeStyleFieldType.GroupLabelAssignment:
                    case AttributeStyleFieldType.TestRunnerAssignment:
                    case AttributeStyleFieldType.TestCaseResponsibleAssignment:
                    case AttributeStyleFieldType.DateTime:

                        this.addStringAttributeToDataView(field);

                        break;

                    default:
                        // An attribute field type not listed above stops the column setup with an
                        // exception.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        private void addDateAttributeToDataView(AttributeStyleField field)
        {
            // Each column gets its own repository item, named with a new Guid so the names in the
            // grid's repository collection do not clash.
            var repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit() { Name = Guid.NewGuid().ToString() };

            testCasesGridView.GridControl.RepositoryItems.Add(repositoryItemDateEdit);

            var col = testCasesGridView.Columns.Add();

            // The column is finally placed by the last line, which puts it after all existing
            // columns.
            col.VisibleIndex = Int32.MaxValue;
            col.FieldName = field.Name;
            col.Caption = field.Name;
            col.Width = 90;
            col.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            col.Visible = true;
            col.OptionsColumn.FixedWidth = true;

            col.OptionsColumn.AllowEdit = false;

            col.ColumnEdit = repositoryItemDateEdit;

            col.VisibleIndex = testCasesGridView.Columns.Count - 1;
        }

        private void addCheckAttributeToDataView(AttributeStyleField field)
        {
            var repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit() { Name = Guid.NewGuid().ToString() };
            testCasesGridView.GridControl.RepositoryItems.Add(repositoryItemCheckEdit);
            // Check cells show only checked or unchecked, with no third grayed state.
            repositoryItemCheckEdit.AllowGrayed = false;

            var col = testCasesGridView.Columns.Add();

            col.FieldName = field.Name;
            col.Caption = field.Name;
            // Uses the field's default width with a floor of 28. A default of 20 gives 28, and 40
            // stays 40.
            col.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
            col.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            col.Visible = true;
            col.OptionsColumn.AllowEdit = false;

            col.ColumnEdit = repositoryItemCheckEdit;

            col.VisibleIndex = testCasesGridView.Columns.Count - 1;
        }

        private void addStringAttributeToDataView(AttributeStyleField field)
        {
            var repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit() { Name = Guid.NewGuid().ToString() };
            testCasesGridView.GridControl.RepositoryItems.Add(repositoryItemTextEdit);

            var col = testCasesGridView.Columns.Add();
            col.Visible = true;
            col.ColumnEdit = repositoryItemTextEdit;

            col.UnboundType = DevExpress.Data.UnboundColumnType.String;
            col.Width = 75;
            col.Caption = field.Name;
            col.FieldName = field.Name;
            col.OptionsColumn.AllowEdit = false;
           
            // Assigned a second time here; the column keeps this text editor.
            col.ColumnEdit = repositoryItemTextEdit;
            
            col.VisibleIndex = testCasesGridView.Columns.Count - 1;
        }

        #endregion

        private void testCasesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateUI();
        }

        private void testCasesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        private void testCasesGridView_ColumnFilterChanged(object sender, EventArgs e)
        {
            // Filtering changes the visible row count, so the label is rebuilt with the same 0 / 1
            // / many rule used after a search.
            labelSearchResultCount.Text = testCasesGridView.RowCount == 0
                                                ? Properties.Resources.NoTestCasesFound
                                                : testCasesGridView.RowCount == 1
                                                    ? string.Format("{0} {1}", testCasesGridView.RowCount, Properties.Resources.TestCaseFound)
                                                    : string.Format("{0} {1}", testCasesGridView.RowCount, Properties.Resources.TestCasesFound);
        }
	}
}
