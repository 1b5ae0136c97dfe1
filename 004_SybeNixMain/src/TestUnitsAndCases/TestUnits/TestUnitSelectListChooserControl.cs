/*
 * Lets the user pick test cases by moving rows between two grids: a left grid of candidates found
 * through a text filter, and a right grid of chosen cases. Typing in a filter box restarts a
 * timer, and its tick starts a background worker that queries the current project for up to 100
 * matches. On completion the candidate list is reloaded on the UI thread and an attribute worker
 * fills each new row's attribute values and duration statistics. UpdateUI sets every button and
 * box from _state and from whether all candidate rows are processed. SelectedItems hands the
 * chosen cases to callers as a tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Dynamic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using MoreLinq;
using Ralvenor.VoyagerLibrary.Common.Collections;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Statistic;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Search.ForAll;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.TestUnitsAndCases.TestUnits {
	/// <summary>
	/// Serves as an ITestSuitSelectControl, so callers read the choice through SelectedItems and
	/// CheckCount and listen to SelectionChanged; everything else is driven by the designer-wired
	/// event handlers below.
	/// </summary>
	public class TestUnitSelectListChooserControl : ExtendedUserControlBase, ITestSuitSelectControl {
		/// <summary>
		/// InitializeComponent runs first, so the values set here override the designer's; the host
		/// and project lookups are skipped in design mode.
		/// </summary>
		public TestUnitSelectListChooserControl() {
			InitializeComponent();
			if(!DesignMode) {
				// Replaces the designer's 500 ms, so the main filter starts one mouse-hover time
				// after the last keystroke, while filterSelectedStartTimer keeps 500 ms.
				filterStartTimer.Interval = SystemInformation.MouseHoverTime;
				// The selected grid is bound to the full selection here, but doFilterSelected's
				// completion may rebind it to _selectedDataSourceFiltered, and an empty selected
				// filter rebinds it back.
				selectedTestCasesGridControl.DataSource = _selectedDataSource;
				testCasesGridControl.DataSource = _dataSource;

				// Both grids take the auto filter row setting from the current user's project
				// settings once, at construction.
				UserProjectSettings userProjectSettings = MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings;
				selectedTestCasesGridView.OptionsView.ShowAutoFilterRow = userProjectSettings.ShowColumnFilterOnTestCaseGrids;
				testCasesGridView.OptionsView.ShowAutoFilterRow = userProjectSettings.ShowColumnFilterOnTestCaseGrids;
			}
		}
		/// <summary>
		/// Rows shown in the candidate grid. A fill completion replaces its whole content, and the
		/// move buttons add and remove single rows.
		/// </summary>
		private readonly BindingList<TestCaseChooseModel> _dataSource = new BindingList<TestCaseChooseModel>();
		/// <summary>
		/// Written by doFilter on the worker thread and copied into _dataSource when the fill
		/// completes; the move buttons keep it in step with _dataSource.
		/// </summary>
		private readonly List<TestCaseChooseModel> _dataSourceFiltered = new List<TestCaseChooseModel>();
		/// <summary>
		/// The chosen rows; SelectedItems and CheckCount read this list, never the filtered one.
		/// </summary>
		private readonly BindingList<TestCaseChooseModel> _selectedDataSource = new BindingList<TestCaseChooseModel>();
		/// <summary>
		/// Bound to the selected grid while the selected filter text is not blank; the move buttons
		/// add to and remove from it along with _selectedDataSource.
		/// </summary>
		private readonly List<TestCaseChooseModel> _selectedDataSourceFiltered = new List<TestCaseChooseModel>();
		/// <summary>
		/// Output buffer of doFilterSelected. The UI thread copies it into
		/// _selectedDataSourceFiltered on completion.
		/// </summary>
		private readonly List<TestCaseChooseModel> _selectedDataSourceFilterBuffer = new List<TestCaseChooseModel>();
		/// <summary>
		/// Lets the attribute column worker return a style only on its first run, so the attribute
		/// columns are added to the grids once.
		/// </summary>
		private bool _everAddedAttributeColumns;
		/// <summary>
		/// Suppresses SelectionChanged and the main filter's text handling while the control
		/// initializes itself on first show.
		/// </summary>
		private bool _ignoreSelectionChanged;
		/// <summary>
		/// Makes the first-visible handling in testSuitSelectFilterControl_VisibleChanged run once.
		/// </summary>
		private bool _initialized;
		/// <summary>
		/// Makes ensureListFilled a one-shot.
		/// </summary>
		private bool _listFilled;
		/// <summary>
		/// Text color that marks a filter result as stale after rows were moved; resetFilter
		/// restores _filterTextColor.
		/// </summary>
		private readonly Color _filterReloadTextColor = Color.Red;
		private readonly Color _filterTextColor = Color.FromArgb(32, 31, 53);
		/// <summary>
		/// Idle, Filtered and Error allow a new filter run; Filtering is set while a fill worker
		/// runs and blocks closing the form and restarting the timers.
		/// </summary>
		private SearchForAllStateMachineState _state = SearchForAllStateMachineState.Idle;
		/// <summary>
		/// Set when a fill completes while the attribute worker is still busy, so its completion
		/// handler can start another pass for the new rows.
		/// </summary>
		private bool _attributeWorkerShouldRun;

		private IContainer components;
		private HistoryComboBox filterComboBox;
		private MySimpleButton buttonSelectNone;
		private MySimpleButton buttonSelectAll;
		private MyGridControl testCasesGridControl;
		private MyGridView testCasesGridView;
		private BackgroundWorker fillBackgroundWorker;
		private GridColumn nameGridColumn;
		private GridColumn pathGridPathColumn;
		private GridColumn dateCreatedGridColumn;
		private GridColumn userCreatedGridColumn;
		private GridColumn dateModifiedGridColumn;
		private GridColumn userModifiedGridColumn;
		private RepositoryItemDateEdit repositoryItemDateEdit1;
		private MyCheckEdit keepTreeStructureCheckEdit;
		private System.Windows.Forms.Timer filterStartTimer;
		private SplitContainerControl testCasesSplitContainer;
		private MyGridControl selectedTestCasesGridControl;
		private MyGridView selectedTestCasesGridView;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private RepositoryItemDateEdit repositoryItemDateEdit2;
		private GridColumn gridColumn4;
		private GridColumn gridColumn5;
		private GridColumn gridColumn6;
		private HistoryComboBox filterSelectedComboBox;
		private MySimpleButton buttonSelect;
		private MySimpleButton buttonDeselect;
		private MySimpleButton buttonClear;
		private BackgroundWorker fillSelectedBackgroundWorker;
		private System.Windows.Forms.Timer filterSelectedStartTimer;
		private MarqueeProgressBarControl fillProgressBarSelected;
		private GridColumn gridColumn8;
		private GridColumn gridColumn9;
		private GridColumn gridColumn10;
		private BackgroundWorker _dataSourceAttributeWorker;
		private BackgroundWorker _attributeColumnsWorker;
		private RepositoryItemTimeSpanEdit repositoryItemTimeSpanEdit1;

		/// <summary>
		/// A rerun gets a fresh copy of _dataSource; because doAttributes skips processed rows, it
		/// only works on the rows loaded since the last pass.
		/// </summary>
		private void dataSourceAttributeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (_attributeWorkerShouldRun && !_dataSourceAttributeWorker.IsBusy)
				_dataSourceAttributeWorker.RunWorkerAsync(_dataSource.ToList());
			_attributeWorkerShouldRun = false;
			// Re-enables the filter boxes and hides the marquee once every row in _dataSource is
			// processed.
			UpdateUI();
			// As for the fill worker, an error is logged and rethrown on the UI thread. The rows
			// left unprocessed keep the filter boxes disabled.
			if(e.Error != null) {
				Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogError("Error during loading the attributes.", e.Error);
				throw new ApplicationException(Resources.SR_TestSuitSelectFilterControl_fillBackgroundWorkerRunWorkerCompleted_Filtering, e.Error);
			}
		}

		/// <summary>
		/// Cancellation thrown by CheckThrowCancel is turned into e.Cancel instead of an error.
		/// </summary>
		private void dataSourceAttributeWorker_DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker bw = sender as BackgroundWorker;
			try {
				doAttributes(bw, (List<TestCaseChooseModel>) e.Argument);
			} catch(OperationCanceledException) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Only rows with IsProcessed false are handled, so a repeated run touches just the rows
		/// added since the last one. prog counts only those rows, so cancellation is checked on the
		/// 1st, 11th, 21st newly processed row. rows is a copy of _dataSource taken on the UI thread
		/// at the start, so a fill or a move on the UI thread meanwhile does not shift the rows.
		/// </summary>
		private void doAttributes(BackgroundWorker bw, List<TestCaseChooseModel> rows) {
			bw.CheckThrowCancel();
			// Fetched once per pass. When no default style exists, attribute values are skipped
			// but durations are still computed and rows are still marked processed.
			AttributeStyle attributeStyle = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(AttributeStyleFor.TestCases);
			int prog = 0;
			for (int i = 0; i < rows.Count; i++) {
				if (!rows[i].IsProcessed) {
					if (attributeStyle != null) {
						IAttributeAware attributeAware = rows[i].TestCase;
						foreach (var field in attributeStyle.ListDisplayableFields) {
							var attribute = attributeAware.GetAttribute(field);
							// Null or empty attributes get no key, so
							// gridView_CustomUnboundColumnData leaves those cells without a value.
							if (!DBObjectBase.IsNullOrEmpty(attribute)) {
								((IDictionary<string, object>)rows[i].Attributes)[field.Name] = attribute.Value;
							}
						}
					}

					// The three durations feed the MinDuration, AvgDuration and MaxDuration
					// columns of the selected grid and their footer summaries.
					var statisticManager = new StatisticManager(MainHost.Current.CurrentProject);
					TestCase testCase = rows[i].TestCase;
					rows[i].AvgDuration = statisticManager.GetAverageTestResultTimeSpan(testCase.ID);
					rows[i].MinDuration = statisticManager.GetFastestTestResultTimeSpan(testCase.ID);
					rows[i].MaxDuration = statisticManager.GetSlowestTestResultTimeSpan(testCase.ID);
					// Only after this flag is set for every row does UpdateUI report the data
					// source as processed.
					rows[i].IsProcessed = true;
					
					if (prog%10 == 0) {
						bw.CheckThrowCancel();
					}
					prog++;
				}
			}
		}

		#region ITestSuitSelectControl Members

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ITree<TestUnitOrCaseOrVariantHolder> SelectedItems {
			get {
				// Returns null in design mode, and an empty tree when nothing is chosen.
				if(DesignMode)
					return null;
				if(_selectedDataSource.Count > 0) {
					// With the check box set, the chosen cases go through
					// TestUnitController.BuildTreeFromFlatTestCases; otherwise the tree is built
					// here in the order of _selectedDataSource, not the grid's sort order.
					if(keepTreeStructureCheckEdit.Checked) {
						TestCaseCollection testCases = new TestCaseCollection(_selectedDataSource.Select(x => x.TestCase), true);
						return TestUnitController.BuildTreeFromFlatTestCases(testCases.ToArray());
					} else {
						ITree<TestUnitOrCaseOrVariantHolder> result = NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();
						// Each selected case is added under a node of its own TestUnit, one node
						// per unit.
						Dictionary<int, INode<TestUnitOrCaseOrVariantHolder>> parents = new Dictionary<int, INode<TestUnitOrCaseOrVariantHolder>>();
						_selectedDataSource.ForEach(testCase => {
							TestUnitOrCaseOrVariantHolder tuc = new TestUnitOrCaseOrVariantHolder(testCase.TestCase);
							// Without the flag each case is a direct child of the root. With it,
							// cases are grouped by unit ID: for cases A1 and A2 in unit 5 and B1
							// in unit 7, the root gets two unit nodes, 5 holding A1 and A2, and 7
							// holding B1.
							if(!MustHaveParentTestSuitForTestCase)
								result.AddChild(tuc);
							else {
								if(!parents.ContainsKey(testCase.TestCase.TestUnit.ID))
									parents[testCase.TestCase.TestUnit.ID] = result.AddChild(new TestUnitOrCaseOrVariantHolder(testCase.TestCase.TestUnit));
								parents[testCase.TestCase.TestUnit.ID].AddChild(tuc);
							}
						});
						return result;
					}
				} else
					return NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();
			}
		}

		[DefaultValue(false)]
		public bool MustHaveParentTestSuitForTestCase { get; set; }

		/// <summary>
		/// When true, the first time the control becomes visible it starts filling the candidate
		/// list itself.
		/// </summary>
		[DefaultValue(false)]
		public bool AutoInitialize { get; set; }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CheckCount {
			// Counts every chosen row, also those hidden by the selected grid's filter.
			get { return _selectedDataSource.Count; }
		}

		public event EventHandler SelectionChanged;

		/// <summary>
		/// Does nothing while _ignoreSelectionChanged is set or no handler is attached.
		/// </summary>
		private void notifySelectionChanged() {
			if(!_ignoreSelectionChanged) {
				if(SelectionChanged != null)
					SelectionChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Runs on the first time the control becomes visible outside the designer; later
		/// visibility changes do nothing.
		/// </summary>
		private void testSuitSelectFilterControl_VisibleChanged(object sender, EventArgs e) {
			if(!DesignMode && Visible && !_initialized) {
				_initialized = true;
				UpdateUI();
				if(AutoInitialize != false) {
					// The flag is raised only around the synchronous call; the timer and worker it
					// starts run later.
					_ignoreSelectionChanged = true;
					ensureListFilled();
					_ignoreSelectionChanged = false;
				}
			}
		}

		#endregion

		/// <summary>
		/// The switch sets the filter boxes, progress bar, tree check box and the Clear, Select all
		/// and Select none buttons; the code after it sets the Delete buttons and the move buttons
		/// in every state.
		/// </summary>
		public override void UpdateUI() {
			base.UpdateUI();
			switch(_state) {
				case SearchForAllStateMachineState.Idle:
				case SearchForAllStateMachineState.Filtered:
				case SearchForAllStateMachineState.Error:
					// All returns true on an empty list, so an empty candidate grid counts as
					// processed. With 100 rows of which 40 are processed, the boxes stay disabled
					// and the marquee shows even in Filtered.
					bool dataSourceProcessed = _dataSource.All(x => x.IsProcessed);
					filterComboBox.Enabled = dataSourceProcessed;
					filterSelectedComboBox.Enabled = dataSourceProcessed;
					fillProgressBarSelected.Visible = !dataSourceProcessed;
					
					keepTreeStructureCheckEdit.Visible = dataSourceProcessed;
					keepTreeStructureCheckEdit.Enabled = dataSourceProcessed;
					buttonClear.Enabled = selectedTestCasesGridView.RowCount > 0 & dataSourceProcessed;
					// Select all is enabled while fewer rows are selected than shown; for 5 rows
					// with 5 selected it turns off.
					buttonSelectAll.Enabled = testCasesGridView.SelectedRowsCount < testCasesGridView.RowCount & dataSourceProcessed;
					buttonSelectNone.Enabled = testCasesGridView.SelectedRowsCount > 0 & dataSourceProcessed;
					break;
				case SearchForAllStateMachineState.Filtering:
					filterComboBox.Enabled = false;
					filterSelectedComboBox.Enabled = false;
					fillProgressBarSelected.Visible = true;

					keepTreeStructureCheckEdit.Visible = false;
					keepTreeStructureCheckEdit.Enabled = false;
					buttonClear.Enabled = false;
					buttonSelectAll.Enabled = false;
					buttonSelectNone.Enabled = false;
					break;
				case SearchForAllStateMachineState.Selecting:
					filterComboBox.Enabled = false;
					filterSelectedComboBox.Enabled = false;
					fillProgressBarSelected.Visible = false;
					
					keepTreeStructureCheckEdit.Visible = true;
					keepTreeStructureCheckEdit.Enabled = false;

					buttonSelectAll.Enabled = false;
					buttonSelectNone.Enabled = false;
					buttonClear.Enabled = false;
					break;
				default:
					// Any state not listed above throws.
					throw new ArgumentException(string.Format("Unknown state '{0}'.", _state));
			}
			// The clear button of a filter box shows only while its trimmed text is not empty.
			foreach(EditorButton eb in filterComboBox.Properties.Buttons) {
				if(eb.Kind == ButtonPredefines.Delete) {
					eb.Visible = filterComboBox.Text.Trim().Length > 0;
					break;
				}
			}
			foreach(EditorButton eb in filterSelectedComboBox.Properties.Buttons) {
				if(eb.Kind == ButtonPredefines.Delete) {
					eb.Visible = filterSelectedComboBox.Text.Trim().Length > 0;
					break;
				}
			}
			// Set outside the switch, so these two buttons follow the grid selections in every
			// state but Filtering, in which a worker reads and writes the lists they move rows
			// between.
			buttonSelect.Enabled = testCasesGridView.SelectedRowsCount > 0 && _state != SearchForAllStateMachineState.Filtering;
			buttonDeselect.Enabled = selectedTestCasesGridView.SelectedRowsCount > 0 && _state != SearchForAllStateMachineState.Filtering;
			// Refreshing makes the grids re-read unbound attribute values and durations written by
			// the attribute worker.
			selectedTestCasesGridView.RefreshData();
			testCasesGridView.RefreshData();
		}

		/// <summary>
		/// History and check box state are restored before the first UpdateUI; the Closing hook
		/// saves them again when the form closes.
		/// </summary>
		private void TestUnitSelectFilterControlNew_Load(object sender, EventArgs e) {
			if(!DesignMode) {
				InitiallyFillLists();
				restoreHistory();
				Form form = FindForm();
				if(form != null)
					form.Closing += form_Closing;
				UpdateUI();
			}
		}

		/// <summary>
		/// Closing is vetoed in any state other than Idle, Filtered or Error, so the form cannot
		/// close while a fill worker runs; when allowed, state is saved first.
		/// </summary>
		private void form_Closing(object sender, CancelEventArgs e) {
			if(_state == SearchForAllStateMachineState.Idle
			   || _state == SearchForAllStateMachineState.Filtered
			   || _state == SearchForAllStateMachineState.Error)
				saveHistory();
			else
				e.Cancel = true;
		}

		/// <summary>
		/// The grid layout keys written here are read back by
		/// fillBackgroundWorker_RunWorkerCompleted after each fill.
		/// </summary>
		private void saveHistory() {
			new XtraGridState(testCasesGridView).PersistsState("testCasesGridView");
			new XtraGridState(selectedTestCasesGridView).PersistsState("selectedTestCasesGridView");
			filterComboBox.SaveHistory();
			filterComboBox.SaveState();
			filterSelectedComboBox.SaveHistory();
			filterSelectedComboBox.SaveState();
			Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue("keepTreeStructureCheckEdit.Checked", keepTreeStructureCheckEdit.Checked);
		}

		/// <summary>
		/// The check box's current value is the default when nothing was stored.
		/// </summary>
		private void restoreHistory() {
			filterComboBox.LoadHistory();
			filterComboBox.RestoreState();
			filterSelectedComboBox.LoadHistory();
			filterSelectedComboBox.RestoreState();
			keepTreeStructureCheckEdit.Checked = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(
				Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue(
					"keepTreeStructureCheckEdit.Checked", keepTreeStructureCheckEdit.Checked));
		}

		/// <summary>
		/// The first fill starts through the timer, so it uses whatever filter text restoreHistory
		/// put back; the attribute column worker runs alongside.
		/// </summary>
		private void ensureListFilled() {
			if(!_listFilled) {
				filterStartTimer.Start();
				_attributeColumnsWorker.RunWorkerAsync();
				_listFilled = true;
			}
		}

		private void filterComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateUI();
		}

		/// <summary>
		/// Cancellation thrown by CheckThrowCancel becomes e.Cancel.
		/// </summary>
		private void fillBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker bw = sender as BackgroundWorker;
			FilterInfo filterInfo = (FilterInfo) e.Argument;
			try {
				doFilter(bw, filterInfo);
			} catch(OperationCanceledException) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Queries up to 100 cases for the filter text, then keeps a case only when the current
		/// user may view it, when it is reviewed or review enforcement is off, and when no chosen
		/// row has its ID. If 100 come back and 3 are already chosen, at most 97 rows result.
		/// </summary>
		private void doFilter(BackgroundWorker bw, FilterInfo filterInfo) {
			bw.CheckThrowCancel();
			Runtime.Code.BusinessLogic.Projects.Project project = MainHost.Current.CurrentProject;

			User user = project.Settings.CurrentUser;
			TestCaseCollection allTestCases = project.TestCaseManager.GetTestCasesDeepFlatByFilter(filterInfo.FilterText, 100);
			bw.CheckThrowCancel();
			// Review is enforced only when review is on and use of unreviewed items is not
			// allowed.
			bool reviewEnabled = project.Settings.ReviewSettings.EnableReview && project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems == false;
			TestCaseTreeController testCaseTreeController = new TestCaseTreeController(project, user);
			// Earlier results are dropped; the new rows start with IsProcessed false, so the
			// attribute worker picks them up.
			_dataSourceFiltered.Clear();
			int prog = 0;
			foreach(TestCase testCase in allTestCases) {
				if(testCaseTreeController.CanViewTestCase(testCase)
				   && (!reviewEnabled || testCase.ReviewState == Runtime.Code.BusinessLogic.Reviews.ReviewItemState.Reviewed)
					&& _selectedDataSource.All(x => x.TestCase.ID != testCase.ID)) {
					_dataSourceFiltered.Add(new TestCaseChooseModel(testCase));
				}
				// Cancellation is checked on the 1st, 11th, 21st case and so on.
				if(prog % 10 == 0) {
					bw.CheckThrowCancel();
				}
				prog++;
			}
		}

		private void fillBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			UpdateUI();
		}

		private void fillBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			try {
				// The error is logged and rethrown, but the finally block still moves the state
				// out of Filtering and refreshes the UI.
				if(e.Error != null) {
					Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogError("Error during background filtering.", e.Error);
					throw new ApplicationException(Resources.SR_TestSuitSelectFilterControl_fillBackgroundWorkerRunWorkerCompleted_Filtering, e.Error);
				}
				// List change events are off during the bulk reload, and ResetBindings then tells
				// the grid to refresh once.
				_dataSource.RaiseListChangedEvents = false;
				_dataSource.Clear();
				foreach (TestCaseChooseModel testCase in _dataSourceFiltered) {
					_dataSource.Add(testCase);
				}
				_dataSource.RaiseListChangedEvents = true;
				_dataSource.ResetBindings();
				// The worker gets a snapshot list; when it is busy, its completion handler starts
				// the pass instead.
				if (_dataSourceAttributeWorker.IsBusy)
					_attributeWorkerShouldRun = true;
				else
					_dataSourceAttributeWorker.RunWorkerAsync(_dataSource.ToList());
				// Saved grid layouts are reapplied after the data is loaded.
				new XtraGridState(testCasesGridView).RestoreState("testCasesGridView");
				new XtraGridState(selectedTestCasesGridView).RestoreState("selectedTestCasesGridView");
			} finally {
				_state = SearchForAllStateMachineState.Filtered;
				UpdateUI();
				filterComboBox.Focus();
				// Puts the caret at the end of the text so the user can keep typing.
				filterComboBox.Select(filterComboBox.Text.Length, 0);
			}
		}

		/// <summary>
		/// Adds one column per displayable field to each grid. HTML fields are shown as plain text,
		/// Separator and Button fields get no column, and an unknown field type throws.
		/// </summary>
		private void addAttributeColumnsToDataView(AttributeStyle attributeStyle) {
			if(attributeStyle != null) {
				foreach(AttributeStyleField field in attributeStyle.ListDisplayableFields) {
					switch(field.FieldType) {
						case AttributeStyleFieldType.DateTime:
							addDateAttributeToDataView(field);
							break;
						case AttributeStyleFieldType.Checkbox:
							addCheckAttributeToDataView(field);
							break;
						case AttributeStyleFieldType.CheckboxList:
						case AttributeStyleFieldType.ComboBoxReadOnly:
						case AttributeStyleFieldType.String:
						case AttributeStyleFieldType.LabelLeft:
						case AttributeStyleFieldType.LabelRight:
						case AttributeStyleFieldType.ThreeStateCheckbox:
						case AttributeStyleFieldType.TextboxReadOnly:
							addStringAttributeToDataView(field);
							break;
						case AttributeStyleFieldType.TextboxEditableWithHyperlink:
							addEditableHyperLinkAttributeToDataView(field);
							break;
						case AttributeStyleFieldType.HTML:
							addHtmlAttributeToDataView(field);
							break;
						case AttributeStyleFieldType.Integer:
							addIntegerAttributeToDataView(field);
							break;
						case AttributeStyleFieldType.Separator:
						case AttributeStyleFieldType.Button:
							break;
						default:
							throw new ArgumentOutOfRangeException(field.FieldType.ToString());
					}
				}
			}
		}

		#region Add Attributes to Dataview

		/// <summary>
		/// Every attribute column uses the field name prefixed with "Attributes.", the prefix
		/// gridView_CustomUnboundColumnData looks for, and an unbound type that makes the grid ask
		/// that handler for each value.
		/// </summary>
		private void addDateAttributeToDataView(AttributeStyleField field) {
			RepositoryItemDateEdit textEdit = new RepositoryItemDateEdit {Name = Guid.NewGuid().ToString()};
			// The same repository item is registered with both grids and serves the column in
			// each.
			testCasesGridView.GridControl.RepositoryItems.Add(textEdit);

			GridColumn column = testCasesGridView.Columns.Add();
			column.VisibleIndex = int.MaxValue;
			column.FieldName = "Attributes." + field.Name;
			column.Caption = field.Name;
			column.Width = 90;
			column.UnboundType = UnboundColumnType.DateTime;
			column.Visible = true;
			column.OptionsColumn.FixedWidth = true;
			column.OptionsColumn.AllowEdit = false;
			column.ColumnEdit = textEdit;
			column.VisibleIndex = testCasesGridView.Columns.Count - 1;

			selectedTestCasesGridView.GridControl.RepositoryItems.Add(textEdit);
			GridColumn column2 = selectedTestCasesGridView.Columns.Add();
			column2.VisibleIndex = int.MaxValue;
			column2.FieldName = "Attributes." + field.Name;
			column2.Caption = field.Name;
			column2.Width = 90;
			column2.UnboundType = UnboundColumnType.DateTime;
			column2.Visible = true;
			column2.OptionsColumn.FixedWidth = true;
			column2.OptionsColumn.AllowEdit = false;
			column2.ColumnEdit = textEdit;
			column2.VisibleIndex = testCasesGridView.Columns.Count - 1;
		}

		/// <summary>
		/// AllowGrayed false keeps the check box two-state; widths are at least 28 pixels.
		/// </summary>
		private void addCheckAttributeToDataView(AttributeStyleField field) {
			RepositoryItemCheckEdit itemCheckEdit = new RepositoryItemCheckEdit { Name = Guid.NewGuid().ToString() };
			testCasesGridView.GridControl.RepositoryItems.Add(itemCheckEdit);
			itemCheckEdit.AllowGrayed = false;

			GridColumn column = testCasesGridView.Columns.Add();
			column.FieldName = "Attributes." + field.Name;
			column.Caption = field.Name;
			column.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
			column.UnboundType = UnboundColumnType.Boolean;
			column.Visible = true;
			column.OptionsColumn.AllowEdit = false;
			column.ColumnEdit = itemCheckEdit;
			column.VisibleIndex = testCasesGridView.Columns.Count - 1;

			selectedTestCasesGridView.GridControl.RepositoryItems.Add(itemCheckEdit);
			GridColumn column2 = selectedTestCasesGridView.Columns.Add();
			column2.FieldName = "Attributes." + field.Name;
			column2.Caption = field.Name;
			column2.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
			column2.UnboundType = UnboundColumnType.Boolean;
			column2.Visible = true;
			column2.OptionsColumn.AllowEdit = false;
			column2.ColumnEdit = itemCheckEdit;
			column2.VisibleIndex = selectedTestCasesGridView.Columns.Count - 1;
		}

		/// <summary>
		/// Clicking a cell turns its text into a URL through CheckMakeUrl and opens it through the
		/// host's ShellExecute; blank text opens nothing, and e.Handled stops the editor's own
		/// handling.
		/// </summary>
		private void addEditableHyperLinkAttributeToDataView(AttributeStyleField field) {
			RepositoryItemHyperLinkEdit itemTextEdit = new RepositoryItemHyperLinkEdit { Name = Guid.NewGuid().ToString() };
			testCasesGridView.GridControl.RepositoryItems.Add(itemTextEdit);
			itemTextEdit.OpenLink += delegate(object sender, OpenLinkEventArgs e) {
				string url = CheckMakeUrl(e.EditValue as string);
				if(!string.IsNullOrEmpty(url))
					((RuntimeAppBaseHost) MainHost.Current).ShellExecute(url);
				e.Handled = true;
			};
			// The editor is read-only, so AllowEdit on the columns only lets a single click
			// activate the link without changing the value.
			itemTextEdit.ReadOnly = true;
			itemTextEdit.SingleClick = true;

			GridColumn column = testCasesGridView.Columns.Add();
			column.FieldName = "Attributes." + field.Name;
			column.Caption = field.Name;
			column.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
			column.UnboundType = UnboundColumnType.String;
			column.Visible = true;
			column.OptionsColumn.AllowEdit = true;
			column.ColumnEdit = itemTextEdit;
			column.VisibleIndex = testCasesGridView.Columns.Count - 1;

			selectedTestCasesGridView.GridControl.RepositoryItems.Add(itemTextEdit);
			GridColumn column2 = selectedTestCasesGridView.Columns.Add();
			column2.FieldName = "Attributes." + field.Name;
			column2.Caption = field.Name;
			column2.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
			column2.UnboundType = UnboundColumnType.String;
			column2.Visible = true;
			column2.OptionsColumn.AllowEdit = true;
			column2.ColumnEdit = itemTextEdit;
			column2.VisibleIndex = selectedTestCasesGridView.Columns.Count - 1;
		}
		private static string CheckMakeUrl(string text) {
			if(string.IsNullOrEmpty(text))
				return null;
			if(text.Trim().Length <= 0)
				return null;
			text = text.Trim();
			if(text.StartsWithNoCase("http://"))
				return text;
			if(text.StartsWithNoCase("https://"))
				return text;
			if(text.StartsWithNoCase("www."))
				return "http://" + text;
			return "http://" + text;
		}

		/// <summary>
		/// Spin edit columns receive values converted to Int32 by gridView_CustomUnboundColumnData.
		/// </summary>
		private void addIntegerAttributeToDataView(AttributeStyleField field) {
			RepositoryItemSpinEdit textEdit = new RepositoryItemSpinEdit { Name = Guid.NewGuid().ToString() };
			testCasesGridView.GridControl.RepositoryItems.Add(textEdit);

			GridColumn column = testCasesGridView.Columns.Add();
			column.FieldName = "Attributes." + field.Name;
			column.Caption = field.Name;
			column.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
			column.UnboundType = UnboundColumnType.Integer;
			column.Visible = true;
			column.OptionsColumn.AllowEdit = false;
			column.ColumnEdit = textEdit;
			column.VisibleIndex = testCasesGridView.Columns.Count - 1;
			
			selectedTestCasesGridView.GridControl.RepositoryItems.Add(textEdit);
			GridColumn column2 = selectedTestCasesGridView.Columns.Add();
			column2.FieldName = "Attributes." + field.Name;
			column2.Caption = field.Name;
			column2.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
			column2.UnboundType = UnboundColumnType.Integer;
			column2.Visible = true;
			column2.OptionsColumn.AllowEdit = false;
			column2.ColumnEdit = textEdit;
			column2.VisibleIndex = selectedTestCasesGridView.Columns.Count - 1;
		}

		private void addHtmlAttributeToDataView(AttributeStyleField field) {
			addStringAttributeToDataView(field);
		}

		/// <summary>
		/// Plain text columns get a width of 75 pixels.
		/// </summary>
		private void addStringAttributeToDataView(AttributeStyleField field) {
			RepositoryItemTextEdit textEdit = new RepositoryItemTextEdit { Name = Guid.NewGuid().ToString() };
			testCasesGridView.GridControl.RepositoryItems.Add(textEdit);

			GridColumn column = testCasesGridView.Columns.Add();
            column.Visible = true;
            column.ColumnEdit = textEdit;
            column.UnboundType = UnboundColumnType.String;
            column.Width = 75;
            column.Caption = field.Name;
            column.FieldName = "Attributes." + field.Name;
            column.OptionsColumn.AllowEdit = false;
            column.ColumnEdit = textEdit;
			column.VisibleIndex = testCasesGridView.Columns.Count - 1;

			selectedTestCasesGridView.GridControl.RepositoryItems.Add(textEdit);
			GridColumn column2 = selectedTestCasesGridView.Columns.Add();
            column2.Visible = true;
            column2.ColumnEdit = textEdit;
            column2.UnboundType = UnboundColumnType.String;
            column2.Width = 75;
            column2.Caption = field.Name;
            column2.FieldName = "Attributes." + field.Name;
            column2.OptionsColumn.AllowEdit = false;
            column2.ColumnEdit = textEdit;
			column2.VisibleIndex = selectedTestCasesGridView.Columns.Count - 1;
		}

		#endregion

		/// <summary>
		/// Each keystroke stops and restarts the timer, so filtering starts one interval after the
		/// last keystroke. While a fill runs the timer is not restarted, and the typed text waits
		/// for the next change or the redo button.
		/// </summary>
		private void historyComboBox1_TextChanged(object sender, EventArgs e) {
			if(!_ignoreSelectionChanged) {
				filterStartTimer.Stop();
				if(_state == SearchForAllStateMachineState.Idle
				   || _state == SearchForAllStateMachineState.Filtered
				   || _state == SearchForAllStateMachineState.Error
					)
					filterStartTimer.Start();
				UpdateUI();
			}
		}

		/// <summary>
		/// Both workers must be idle, since they share _state. The text enters the history and
		/// loses its stale marking before the worker starts.
		/// </summary>
		private void startFiltering() {
			if(!fillBackgroundWorker.IsBusy && !fillSelectedBackgroundWorker.IsBusy) {
				_state = SearchForAllStateMachineState.Filtering;
				checkAddFilterComboItem(filterComboBox);
				resetFilter(filterComboBox);
				doStartFiltering();
				UpdateUI();
			}
		}

		private void startFilteringSelected() {
			// Blank text shows the full selection again without running a worker or changing
			// _state.
			if(string.IsNullOrEmpty(filterSelectedComboBox.Text.Trim())) {
				selectedTestCasesGridControl.DataSource = _selectedDataSource;
				return;
			}
			if(!fillSelectedBackgroundWorker.IsBusy && !fillBackgroundWorker.IsBusy) {
				_state = SearchForAllStateMachineState.Filtering;
				checkAddFilterComboItem(filterSelectedComboBox);
				doStartFilteringSelected();
				UpdateUI();
			}
		}

		private void doStartFilteringSelected() {
			FilterInfo filterInfo = new FilterInfo { FilterText = filterSelectedComboBox.Text.Trim() };
			fillSelectedBackgroundWorker.RunWorkerAsync(filterInfo);
		}

		private void doStartFiltering() {
			FilterInfo filterInfo = new FilterInfo { FilterText = filterComboBox.Text.Trim() };
			fillBackgroundWorker.RunWorkerAsync(filterInfo);
		}

		/// <summary>
		/// New non-blank text is inserted at the top of the history; text already present is not
		/// added twice.
		/// </summary>
		private void checkAddFilterComboItem(HistoryComboBox comboBox) {
			if(!string.IsNullOrEmpty(comboBox.Text) && comboBox.Text.Trim().Length > 0
				&& !comboBox.Properties.Items.Contains(comboBox.Text.Trim())) {
				comboBox.Properties.Items.Insert(0, comboBox.Text.Trim());
			}
		}

		private void buttonSelectAll_Click(object sender, EventArgs e) {
			// Focus goes back to the grid so the keyboard works on the selection.
			testCasesGridView.SelectAll();
			testCasesGridView.Focus();
			UpdateUI();
		}

		private void buttonSelectNone_Click(object sender, EventArgs e) {
			testCasesGridView.ClearSelection();
			testCasesGridView.Focus();
			UpdateUI();
		}

		private void testCasesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			UpdateUI();
		}

		private void testCasesGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
			UpdateUI();
		}

		private void testCasesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
			UpdateUI();
		}

		/// <summary>
		/// Stopping first makes each tick start a single filter run.
		/// </summary>
		private void filterStartTimer_Tick(object sender, EventArgs e) {
			filterStartTimer.Stop();
			startFiltering();
		}

		/// <summary>
		/// Clearing the text raises TextChanged, which restarts the timer and refilters with empty
		/// text; the redo button hides itself and refilters at once.
		/// </summary>
		private void filterComboBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
			if(e.Button.Kind == ButtonPredefines.Delete)
				filterComboBox.Text = string.Empty;
			else if(e.Button.Kind == ButtonPredefines.Redo) {
				e.Button.Visible = false;
				startFiltering();
			}
			filterComboBox.Focus();
		}

		/// <summary>
		/// Moves the selected candidate rows, as the same objects with their computed attributes,
		/// into both selected lists and removes them from both candidate lists, then reselects them
		/// in the right grid by ID.
		/// </summary>
		private void buttonSelect_Click(object sender, EventArgs e) {
			List<TestCaseChooseModel> selectedTestCases = new List<TestCaseChooseModel>();
			_selectedDataSource.RaiseListChangedEvents = false;
            foreach (var rowHandle in testCasesGridView.GetSelectedRows()) {
				TestCaseChooseModel row = testCasesGridView.GetRow(rowHandle) as TestCaseChooseModel;
				_selectedDataSource.Add(row);
				selectedTestCases.Add(row);
			}
			_selectedDataSource.RaiseListChangedEvents = true;
			_selectedDataSource.ResetBindings();
			// The filtered selection gets the moved rows even if they do not match the selected
			// filter text, which is why that filter is marked stale below.
			_selectedDataSourceFiltered.AddRange(selectedTestCases);
			_dataSource.RaiseListChangedEvents = false;
			foreach(TestCaseChooseModel tccm in selectedTestCases) {
				_dataSourceFiltered.Remove(tccm);
				_dataSource.Remove(tccm);
			}
			_dataSource.RaiseListChangedEvents = true;
			_dataSource.ResetBindings();
			testCasesGridView.ClearSelection();
			selectedTestCasesGridView.ClearSelection();
			// int.MinValue is also the not-found value of FindRowHandleByRowObject.
			selectedTestCasesGridView.FocusedRowHandle = int.MinValue;
			// Tracks the smallest handle among the reselected rows so MakeRowVisible scrolls to
			// the top-most one; it stays int.MaxValue when none is found.
			int firstSelectedRowHandle = int.MaxValue;
			foreach(TestCaseChooseModel tccm in selectedTestCases) {
				int rowHandle = FindRowHandleByRowObject(selectedTestCasesGridView, tccm);
				if(rowHandle != int.MinValue) {
					selectedTestCasesGridView.SelectRow(rowHandle);
					if (rowHandle < firstSelectedRowHandle)
						firstSelectedRowHandle = rowHandle;
				}
			}
			selectedTestCasesGridView.Focus();
			selectedTestCasesGridView.MakeRowVisible(firstSelectedRowHandle);
			UpdateUI();
			// The right grid's content changed under its filter, so its filter text turns red and
			// shows the redo button.
			notifyFilterReload(filterSelectedComboBox);
			notifySelectionChanged();
		}

		/// <summary>
		/// Does nothing for empty filter text. The red text and redo button stay until resetFilter
		/// runs on the next filter start or redo click.
		/// </summary>
		private void notifyFilterReload(HistoryComboBox comboBox) {
			if(!string.IsNullOrEmpty(comboBox.Text)) {
				comboBox.ForeColor = _filterReloadTextColor;
				foreach(EditorButton eb in comboBox.Properties.Buttons) {
					if(eb.Kind == ButtonPredefines.Redo) {
						eb.Visible = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Mirror of buttonSelect_Click; returned rows keep IsProcessed, so their attributes are
		/// not computed again.
		/// </summary>
		private void buttonDeselect_Click(object sender, EventArgs e) {
			List<TestCaseChooseModel> selectedTestCases = new List<TestCaseChooseModel>();
			_dataSource.RaiseListChangedEvents = false;
            foreach (var rowHandle in selectedTestCasesGridView.GetSelectedRows()) {
				TestCaseChooseModel row = selectedTestCasesGridView.GetRow(rowHandle) as TestCaseChooseModel;
				_dataSource.Add(row);
				selectedTestCases.Add(row);
			}
			_dataSource.RaiseListChangedEvents = true;
			_dataSource.ResetBindings();
			_dataSourceFiltered.AddRange(selectedTestCases);
			_selectedDataSource.RaiseListChangedEvents = false;
			foreach(TestCaseChooseModel tccm in selectedTestCases) {
				_selectedDataSource.Remove(tccm);
				_selectedDataSourceFiltered.Remove(tccm);
			}
			_selectedDataSource.RaiseListChangedEvents = true;
			_selectedDataSource.ResetBindings();
			selectedTestCasesGridView.ClearSelection();
			testCasesGridView.ClearSelection();
			testCasesGridView.FocusedRowHandle = int.MinValue;
			int firstSelectedRowHandle = int.MaxValue;
			foreach(TestCaseChooseModel tccm in selectedTestCases) {
				int rowHandle = FindRowHandleByRowObject(testCasesGridView, tccm);
				if(rowHandle != int.MinValue) {
					testCasesGridView.SelectRow(rowHandle);
					if (rowHandle < firstSelectedRowHandle)
						firstSelectedRowHandle = rowHandle;
				}
			}
			testCasesGridView.Focus();
			testCasesGridView.MakeRowVisible(firstSelectedRowHandle);
			UpdateUI();
			notifyFilterReload(filterComboBox);
		}

		/// <summary>
		/// Every chosen row goes back to both candidate lists whatever the current filter text, so
		/// the candidate filter is marked stale.
		/// </summary>
		private void buttonClear_Click(object sender, EventArgs e) {
			_dataSource.RaiseListChangedEvents = false;
			for(int i = 0; i < _selectedDataSource.Count; i++) {
				_dataSourceFiltered.Add(_selectedDataSource[i]);
				_dataSource.Add(_selectedDataSource[i]);
			}
			_dataSource.RaiseListChangedEvents = true;
			_dataSource.ResetBindings();
			_selectedDataSource.Clear();
			_selectedDataSourceFiltered.Clear();
			UpdateUI();
			notifyFilterReload(filterComboBox);
		}

		/// <summary>
		/// Scans data row handles 0 to DataRowCount - 1, which follow the view's sort and filter,
		/// and matches by test case ID; returns int.MinValue when no row matches.
		/// </summary>
		private static int FindRowHandleByRowObject(BaseView view, TestCaseChooseModel tccm) {
			for(int i = 0; i < view.DataRowCount; i++) {
				if(tccm.TestCase.ID == ((TestCaseChooseModel) view.GetRow(i)).TestCase.ID)
					return i;
			}
			return int.MinValue;
		}

		/// <summary>
		/// Same debounce as the main filter, with the designer's 500 ms interval; it is not gated
		/// by _ignoreSelectionChanged.
		/// </summary>
		private void filterSelectedComboBox_TextChanged(object sender, EventArgs e) {
			filterSelectedStartTimer.Stop();
			if(_state == SearchForAllStateMachineState.Idle
			   || _state == SearchForAllStateMachineState.Filtered
			   || _state == SearchForAllStateMachineState.Error
				)
				filterSelectedStartTimer.Start();
			UpdateUI();
		}

		private void fillSelectedBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker bw = sender as BackgroundWorker;
			FilterInfo filterInfo = (FilterInfo) e.Argument;
			try {
				doFilterSelected(bw, filterInfo);
			} catch(OperationCanceledException) {
				e.Cancel = true;
			}
		}

		private void fillSelectedBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			UpdateUI();
		}

		/// <summary>
		/// Runs the same query and checks as doFilter, but keeps only cases already chosen, taking
		/// the existing row object so attributes and durations carry over. With 3 chosen cases of
		/// which 2 are among the 100 results, the grid shows 2 rows; chosen cases outside the
		/// results drop out.
		/// </summary>
		private void doFilterSelected(BackgroundWorker bw, FilterInfo filterInfo) {
			bw.CheckThrowCancel();
			Runtime.Code.BusinessLogic.Projects.Project project = MainHost.Current.CurrentProject;
			User user = project.Settings.CurrentUser;
			TestCaseCollection allTestCases = project.TestCaseManager.GetTestCasesDeepFlatByFilter(filterInfo.FilterText, 100);
			bw.CheckThrowCancel();
			bool reviewEnabled = project.Settings.ReviewSettings.EnableReview && project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems == false;
			TestCaseTreeController testCaseTreeController = new TestCaseTreeController(project, user);
			// The buffer is written on the worker thread and copied on the UI thread when the run
			// completes.
			_selectedDataSourceFilterBuffer.Clear();
			int prog = 0;
			foreach(TestCase testCase in allTestCases) {
				if(testCaseTreeController.CanViewTestCase(testCase)
				   && (!reviewEnabled || testCase.ReviewState == Runtime.Code.BusinessLogic.Reviews.ReviewItemState.Reviewed)
					&& _selectedDataSource.Any(x => x.TestCase.ID == testCase.ID)) {
					_selectedDataSourceFilterBuffer.Add(_selectedDataSource.First(x => x.TestCase.ID == testCase.ID));
				}
				if(prog % 10 == 0) {
					bw.CheckThrowCancel();
				}
				prog++;
			}
		}

		private void filterSelectedStartTimer_Tick(object sender, EventArgs e) {
			filterSelectedStartTimer.Stop();
			startFilteringSelected();
		}

		private void filterSelectedComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateUI();
		}

		/// <summary>
		/// Clearing the text also refreshes the UI; redo clears the stale marking and refilters at
		/// once.
		/// </summary>
		private void filterSelectedComboBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
			if(e.Button.Kind == ButtonPredefines.Delete) {
				filterSelectedComboBox.Text = string.Empty;
				UpdateUI();
			} else if(e.Button.Kind == ButtonPredefines.Redo) {
				resetFilter(filterSelectedComboBox);
				startFilteringSelected();
			}
			filterSelectedComboBox.Focus();
		}

		/// <summary>
		/// Restores the normal text color and hides the redo button that notifyFilterReload showed.
		/// </summary>
		private void resetFilter(HistoryComboBox comboBox) {
			comboBox.ForeColor = _filterTextColor;
			foreach(EditorButton eb in comboBox.Properties.Buttons) {
				if(eb.Kind == ButtonPredefines.Redo) {
					eb.Visible = false;
					break;
				}
			}
		}

		private void selectedTestCasesGridView_GotFocus(object sender, EventArgs e) {
			UpdateUI();
		}

		private void testCasesGridView_GotFocus(object sender, EventArgs e) {
			UpdateUI();
		}

		/// <summary>
		/// Columns of type TimeSpan are shown through StatisticManager's duration text, with null
		/// shown as zero.
		/// </summary>
		private void selectedTestCasesGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
			if(e.Column.ColumnType == typeof(TimeSpan)) {
				StatisticManager statisticManager = new StatisticManager(MainHost.Current.CurrentProject);
				e.DisplayText = statisticManager.GetDurationString((TimeSpan)(e.Value ?? TimeSpan.Zero));
			}
		}

		/// <summary>
		/// Serves both grids. The dictionary key is the part after the last dot, so
		/// "Attributes.Priority" reads "Priority"; a missing key leaves the cell empty, and stored
		/// values are converted to the column's unbound type.
		/// </summary>
		private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
			if(e.Column.FieldName.StartsWith("Attributes.") && e.IsGetData) {
				TestCaseChooseModel tccm = e.Row as TestCaseChooseModel;
				if(tccm == null) return;
				IDictionary<string, object> dict = (IDictionary<string, object>)tccm.Attributes;
				string fieldName = e.Column.FieldName.Substring(e.Column.FieldName.LastIndexOf('.') + 1);
				if(dict.ContainsKey(fieldName)) {
					if(e.Column.UnboundType == UnboundColumnType.Boolean) e.Value = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(dict[fieldName]);
					else if(e.Column.UnboundType == UnboundColumnType.DateTime) e.Value = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToDateTime(dict[fieldName]);
					else if(e.Column.UnboundType == UnboundColumnType.Integer) e.Value = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToInt32(dict[fieldName]);
					else e.Value = dict[fieldName];
				}
			}
		}

		/// <summary>
		/// Adds each row's TimeSpan to the running total, with null as zero: rows of 2 s, 3 s and
		/// null give 5 s.
		/// </summary>
		private void selectedTestCasesGridView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e) {
			if(e.IsTotalSummary && e.SummaryProcess == CustomSummaryProcess.Calculate) {
				TimeSpan totalTimeSpan = (TimeSpan)(e.TotalValue ?? TimeSpan.Zero);
				e.TotalValue = ((TimeSpan) (e.FieldValue ?? TimeSpan.Zero)).Add(totalTimeSpan);
			}
		}

		/// <summary>
		/// Footer cells show their values as duration text, with null shown as zero.
		/// </summary>
		private void selectedTestCasesGridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e) {
			StatisticManager statisticManager = new StatisticManager(MainHost.Current.CurrentProject);
			((FooterCellInfoArgs)e.Info).DisplayText = statisticManager.GetDurationString((TimeSpan)(((FooterCellInfoArgs)e.Info).Value ?? TimeSpan.Zero));
		}

		/// <summary>
		/// Unbinding before rebinding makes the grid pick up the copied rows, and the copy happens
		/// here on the UI thread.
		/// </summary>
		private void fillSelectedBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs) {
			selectedTestCasesGridControl.DataSource = null;
			_selectedDataSourceFiltered.Clear();
			_selectedDataSourceFiltered.AddRange(_selectedDataSourceFilterBuffer);
			selectedTestCasesGridControl.DataSource = _selectedDataSourceFiltered;
			_state = SearchForAllStateMachineState.Filtered;
			UpdateUI();
			filterSelectedComboBox.Focus();
			filterSelectedComboBox.Select(filterSelectedComboBox.Text.Length, 0);
		}

		/// <summary>
		/// Waits one hover time, then returns the default test case attribute style on the first
		/// run only; later runs leave Result null and add no columns.
		/// </summary>
		private void _attributeColumnsWorker_DoWork(object sender, DoWorkEventArgs e) {
			Thread.Sleep(SystemInformation.MouseHoverTime);
			if(!_everAddedAttributeColumns) {
				_everAddedAttributeColumns = true;
				e.Result = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(
					AttributeStyleFor.TestCases
				);
			}
		}

		/// <summary>
		/// Columns are added here on the UI thread, from the style the worker returned.
		/// </summary>
		private void _attributeColumnsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			AttributeStyle attributeStyle = e.Result as AttributeStyle;
			if(attributeStyle != null)
				addAttributeColumnsToDataView(attributeStyle);
		}

		private void testCasesGridView_ColumnFilterChanged(object sender, EventArgs e) {
			testCasesGridView.RefreshData();
		}

		/// <summary>
		/// A plain click on a row makes that row the only selection; Ctrl or Shift clicks keep the
		/// grid's multi-select behavior.
		/// </summary>
		private void testCasesGridControl_Click(object sender, EventArgs e) {
			Point p = testCasesGridControl.PointToClient(MousePosition);
			var gridInfo = testCasesGridView.CalcHitInfo(p);
			if(gridInfo.InRow 
				&& !(ModifierKeys.HasFlag(Keys.Control)) 
				&& !(ModifierKeys.HasFlag(Keys.Shift))) {
				testCasesGridView.ClearSelection();
				testCasesGridView.SelectRow(gridInfo.RowHandle);
			}
		}

		private void selectedTestCasesGridControl_Click(object sender, EventArgs e) {
			Point p = selectedTestCasesGridControl.PointToClient(MousePosition);
			var gridInfo = selectedTestCasesGridView.CalcHitInfo(p);
			if(gridInfo.InRow
				&& !(ModifierKeys.HasFlag(Keys.Control))
				&& !(ModifierKeys.HasFlag(Keys.Shift))) {
				selectedTestCasesGridView.ClearSelection();
				selectedTestCasesGridView.SelectRow(gridInfo.RowHandle);
			}
		}

		private void selectedTestCasesGridView_ColumnFilterChanged(object sender, EventArgs e) {
			selectedTestCasesGridView.RefreshData();
		}

		private void selectedTestCasesGridView_SelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs) {
			UpdateUI();
		}

		private void selectedTestCasesGridView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e) {
		}

		/// <summary>
		/// components holds the two timers.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: captions, images and editor settings come from the resources, and all
		/// event handlers in this class are wired here.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TestUnitSelectListChooserControl));
			SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
			testCasesSplitContainer = new SplitContainerControl();
			buttonSelect = new MySimpleButton();
			testCasesGridControl = new MyGridControl();
			testCasesGridView = new MyGridView();
			nameGridColumn = new GridColumn();
			pathGridPathColumn = new GridColumn();
			dateCreatedGridColumn = new GridColumn();
			repositoryItemDateEdit1 = new RepositoryItemDateEdit();
			userCreatedGridColumn = new GridColumn();
			dateModifiedGridColumn = new GridColumn();
			userModifiedGridColumn = new GridColumn();
			filterComboBox = new HistoryComboBox();
			buttonSelectAll = new MySimpleButton();
			buttonSelectNone = new MySimpleButton();
			fillProgressBarSelected = new MarqueeProgressBarControl();
			buttonClear = new MySimpleButton();
			buttonDeselect = new MySimpleButton();
			filterSelectedComboBox = new HistoryComboBox();
			selectedTestCasesGridControl = new MyGridControl();
			selectedTestCasesGridView = new MyGridView();
			gridColumn1 = new GridColumn();
			gridColumn2 = new GridColumn();
			gridColumn3 = new GridColumn();
			repositoryItemDateEdit2 = new RepositoryItemDateEdit();
			gridColumn4 = new GridColumn();
			gridColumn5 = new GridColumn();
			gridColumn6 = new GridColumn();
			gridColumn8 = new GridColumn();
			gridColumn9 = new GridColumn();
			gridColumn10 = new GridColumn();
			repositoryItemTimeSpanEdit1 = new RepositoryItemTimeSpanEdit();
			keepTreeStructureCheckEdit = new MyCheckEdit();
			fillBackgroundWorker = new BackgroundWorker();
			filterStartTimer = new System.Windows.Forms.Timer(components);
			fillSelectedBackgroundWorker = new BackgroundWorker();
			filterSelectedStartTimer = new System.Windows.Forms.Timer(components);
			_dataSourceAttributeWorker = new BackgroundWorker();
			_attributeColumnsWorker = new BackgroundWorker();
			((ISupportInitialize)testCasesSplitContainer).BeginInit();
			testCasesSplitContainer.SuspendLayout();
			((ISupportInitialize)testCasesGridControl).BeginInit();
			((ISupportInitialize)testCasesGridView).BeginInit();
			((ISupportInitialize)repositoryItemDateEdit1).BeginInit();
			((ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
			((ISupportInitialize)filterComboBox.Properties).BeginInit();
			((ISupportInitialize)fillProgressBarSelected.Properties).BeginInit();
			((ISupportInitialize)filterSelectedComboBox.Properties).BeginInit();
			((ISupportInitialize)selectedTestCasesGridControl).BeginInit();
			((ISupportInitialize)selectedTestCasesGridView).BeginInit();
			((ISupportInitialize)repositoryItemDateEdit2).BeginInit();
			((ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
			((ISupportInitialize)repositoryItemTimeSpanEdit1).BeginInit();
			((ISupportInitialize)keepTreeStructureCheckEdit.Properties).BeginInit();
			SuspendLayout();
			// 
			// testCasesSplitContainer
			// 
			resources.ApplyResources(testCasesSplitContainer, "testCasesSplitContainer");
			testCasesSplitContainer.FixedPanel = SplitFixedPanel.None;
			testCasesSplitContainer.Name = "testCasesSplitContainer";
			resources.ApplyResources(testCasesSplitContainer.Panel1, "testCasesSplitContainer.Panel1");
			testCasesSplitContainer.Panel1.Controls.Add(buttonSelect);
			testCasesSplitContainer.Panel1.Controls.Add(testCasesGridControl);
			testCasesSplitContainer.Panel1.Controls.Add(filterComboBox);
			testCasesSplitContainer.Panel1.Controls.Add(buttonSelectAll);
			testCasesSplitContainer.Panel1.Controls.Add(buttonSelectNone);
			testCasesSplitContainer.Panel1.MinSize = 250;
			resources.ApplyResources(testCasesSplitContainer.Panel2, "testCasesSplitContainer.Panel2");
			testCasesSplitContainer.Panel2.Controls.Add(fillProgressBarSelected);
			testCasesSplitContainer.Panel2.Controls.Add(buttonClear);
			testCasesSplitContainer.Panel2.Controls.Add(buttonDeselect);
			testCasesSplitContainer.Panel2.Controls.Add(filterSelectedComboBox);
			testCasesSplitContainer.Panel2.Controls.Add(selectedTestCasesGridControl);
			testCasesSplitContainer.Panel2.Controls.Add(keepTreeStructureCheckEdit);
			testCasesSplitContainer.Panel2.MinSize = 250;
			testCasesSplitContainer.SplitterPosition = 276;
			// 
			// buttonSelect
			// 
			resources.ApplyResources(buttonSelect, "buttonSelect");
			buttonSelect.Appearance.Font = (Font)resources.GetObject("buttonSelect.Appearance.Font");
			buttonSelect.Appearance.FontSizeDelta = (int)resources.GetObject("buttonSelect.Appearance.FontSizeDelta");
			buttonSelect.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonSelect.Appearance.FontStyleDelta");
			buttonSelect.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonSelect.Appearance.GradientMode");
			buttonSelect.Appearance.Image = (Image)resources.GetObject("buttonSelect.Appearance.Image");
			buttonSelect.Appearance.Options.UseFont = true;
			buttonSelect.Name = "buttonSelect";
			buttonSelect.WantDrawFocusRectangle = true;
			buttonSelect.Click += buttonSelect_Click;
			// 
			// testCasesGridControl
			// 
			resources.ApplyResources(testCasesGridControl, "testCasesGridControl");
			testCasesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("testCasesGridControl.EmbeddedNavigator.AccessibleDescription");
			testCasesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("testCasesGridControl.EmbeddedNavigator.AccessibleName");
			testCasesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = (DefaultBoolean)resources.GetObject("testCasesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip");
			testCasesGridControl.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("testCasesGridControl.EmbeddedNavigator.Anchor");
			testCasesGridControl.EmbeddedNavigator.BackgroundImage = (Image)resources.GetObject("testCasesGridControl.EmbeddedNavigator.BackgroundImage");
			testCasesGridControl.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("testCasesGridControl.EmbeddedNavigator.BackgroundImageLayout");
			testCasesGridControl.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("testCasesGridControl.EmbeddedNavigator.ImeMode");
			testCasesGridControl.EmbeddedNavigator.MaximumSize = (Size)resources.GetObject("testCasesGridControl.EmbeddedNavigator.MaximumSize");
			testCasesGridControl.EmbeddedNavigator.TextLocation = (NavigatorButtonsTextLocation)resources.GetObject("testCasesGridControl.EmbeddedNavigator.TextLocation");
			testCasesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("testCasesGridControl.EmbeddedNavigator.ToolTip");
			testCasesGridControl.EmbeddedNavigator.ToolTipIconType = (ToolTipIconType)resources.GetObject("testCasesGridControl.EmbeddedNavigator.ToolTipIconType");
			testCasesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("testCasesGridControl.EmbeddedNavigator.ToolTipTitle");
			testCasesGridControl.MainView = testCasesGridView;
			testCasesGridControl.Name = "testCasesGridControl";
			testCasesGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
				repositoryItemDateEdit1});
			testCasesGridControl.ViewCollection.AddRange(new BaseView[] {
				testCasesGridView});
			testCasesGridControl.Click += testCasesGridControl_Click;
			// 
			// testCasesGridView
			// 
			resources.ApplyResources(testCasesGridView, "testCasesGridView");
			testCasesGridView.Columns.AddRange(new GridColumn[] {
				nameGridColumn,
				pathGridPathColumn,
				dateCreatedGridColumn,
				userCreatedGridColumn,
				dateModifiedGridColumn,
				userModifiedGridColumn});
			testCasesGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			testCasesGridView.GridControl = testCasesGridControl;
			testCasesGridView.Name = "testCasesGridView";
			testCasesGridView.OptionsBehavior.AutoExpandAllGroups = true;
			testCasesGridView.OptionsLayout.StoreAllOptions = true;
			testCasesGridView.OptionsMenu.EnableColumnMenu = false;
			testCasesGridView.OptionsMenu.EnableFooterMenu = false;
			testCasesGridView.OptionsMenu.EnableGroupPanelMenu = false;
			testCasesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			testCasesGridView.OptionsSelection.MultiSelect = true;
			testCasesGridView.OptionsView.ColumnAutoWidth = false;
			testCasesGridView.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.Button;
			testCasesGridView.OptionsView.RowAutoHeight = true;
			testCasesGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
			testCasesGridView.OptionsView.ShowGroupPanel = false;
			testCasesGridView.OptionsView.ShowIndicator = false;
			testCasesGridView.SortInfo.AddRange(new GridColumnSortInfo[] {
				new GridColumnSortInfo(nameGridColumn, ColumnSortOrder.Ascending)});
			testCasesGridView.SelectionChanged += testCasesGridView_SelectionChanged;
			testCasesGridView.FocusedRowChanged += testCasesGridView_FocusedRowChanged;
			testCasesGridView.FocusedColumnChanged += testCasesGridView_FocusedColumnChanged;
			testCasesGridView.ColumnFilterChanged += testCasesGridView_ColumnFilterChanged;
			testCasesGridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;
			testCasesGridView.GotFocus += testCasesGridView_GotFocus;
			// 
			// nameGridColumn
			// 
			resources.ApplyResources(nameGridColumn, "nameGridColumn");
			nameGridColumn.FieldName = "TestCase.TitleIntelligent";
			nameGridColumn.Name = "nameGridColumn";
			nameGridColumn.OptionsColumn.AllowEdit = false;
			nameGridColumn.OptionsColumn.AllowShowHide = false;
			// 
			// pathGridPathColumn
			// 
			resources.ApplyResources(pathGridPathColumn, "pathGridPathColumn");
			pathGridPathColumn.FieldName = "TestCase.VisualParentPath";
			pathGridPathColumn.Name = "pathGridPathColumn";
			pathGridPathColumn.OptionsColumn.AllowEdit = false;
			// 
			// dateCreatedGridColumn
			// 
			resources.ApplyResources(dateCreatedGridColumn, "dateCreatedGridColumn");
			dateCreatedGridColumn.ColumnEdit = repositoryItemDateEdit1;
			dateCreatedGridColumn.DisplayFormat.FormatString = "g";
			dateCreatedGridColumn.DisplayFormat.FormatType = FormatType.DateTime;
			dateCreatedGridColumn.FieldName = "TestCase.DateCreated";
			dateCreatedGridColumn.MaxWidth = 100;
			dateCreatedGridColumn.MinWidth = 100;
			dateCreatedGridColumn.Name = "dateCreatedGridColumn";
			dateCreatedGridColumn.OptionsColumn.AllowEdit = false;
			dateCreatedGridColumn.OptionsColumn.FixedWidth = true;
			// 
			// repositoryItemDateEdit1
			// 
			resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
			repositoryItemDateEdit1.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.Buttons"))});
			repositoryItemDateEdit1.CalendarTimeProperties.AccessibleDescription = resources.GetString("repositoryItemDateEdit1.CalendarTimeProperties.AccessibleDescription");
			repositoryItemDateEdit1.CalendarTimeProperties.AccessibleName = resources.GetString("repositoryItemDateEdit1.CalendarTimeProperties.AccessibleName");
			repositoryItemDateEdit1.CalendarTimeProperties.AutoHeight = (bool)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.AutoHeight");
			repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
				new EditorButton()});
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.AutoComplete");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.BeepOnError = (bool)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.BeepOnError");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.EditMask = resources.GetString("repositoryItemDateEdit1.CalendarTimeProperties.Mask.EditMask");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.IgnoreMaskBlank");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.MaskType = (MaskType)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.MaskType");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.PlaceHolder = (char)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.PlaceHolder");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.SaveLiteral = (bool)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.SaveLiteral");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.ShowPlaceHolders");
			repositoryItemDateEdit1.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat");
			repositoryItemDateEdit1.CalendarTimeProperties.NullValuePrompt = resources.GetString("repositoryItemDateEdit1.CalendarTimeProperties.NullValuePrompt");
			repositoryItemDateEdit1.CalendarTimeProperties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.NullValuePromptShowForEmptyValue");
			repositoryItemDateEdit1.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("repositoryItemDateEdit1.Mask.AutoComplete");
			repositoryItemDateEdit1.Mask.BeepOnError = (bool)resources.GetObject("repositoryItemDateEdit1.Mask.BeepOnError");
			repositoryItemDateEdit1.Mask.EditMask = resources.GetString("repositoryItemDateEdit1.Mask.EditMask");
			repositoryItemDateEdit1.Mask.IgnoreMaskBlank = (bool)resources.GetObject("repositoryItemDateEdit1.Mask.IgnoreMaskBlank");
			repositoryItemDateEdit1.Mask.MaskType = (MaskType)resources.GetObject("repositoryItemDateEdit1.Mask.MaskType");
			repositoryItemDateEdit1.Mask.PlaceHolder = (char)resources.GetObject("repositoryItemDateEdit1.Mask.PlaceHolder");
			repositoryItemDateEdit1.Mask.SaveLiteral = (bool)resources.GetObject("repositoryItemDateEdit1.Mask.SaveLiteral");
			repositoryItemDateEdit1.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemDateEdit1.Mask.ShowPlaceHolders");
			repositoryItemDateEdit1.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemDateEdit1.Mask.UseMaskAsDisplayFormat");
			repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
			// 
			// userCreatedGridColumn
			// 
			resources.ApplyResources(userCreatedGridColumn, "userCreatedGridColumn");
			userCreatedGridColumn.FieldName = "TestCase.UserCreated";
			userCreatedGridColumn.Name = "userCreatedGridColumn";
			userCreatedGridColumn.OptionsColumn.AllowEdit = false;
			// 
			// dateModifiedGridColumn
			// 
			resources.ApplyResources(dateModifiedGridColumn, "dateModifiedGridColumn");
			dateModifiedGridColumn.ColumnEdit = repositoryItemDateEdit1;
			dateModifiedGridColumn.DisplayFormat.FormatString = "g";
			dateModifiedGridColumn.DisplayFormat.FormatType = FormatType.DateTime;
			dateModifiedGridColumn.FieldName = "TestCase.DateModified";
			dateModifiedGridColumn.MaxWidth = 100;
			dateModifiedGridColumn.MinWidth = 100;
			dateModifiedGridColumn.Name = "dateModifiedGridColumn";
			dateModifiedGridColumn.OptionsColumn.AllowEdit = false;
			dateModifiedGridColumn.OptionsColumn.FixedWidth = true;
			// 
			// userModifiedGridColumn
			// 
			resources.ApplyResources(userModifiedGridColumn, "userModifiedGridColumn");
			userModifiedGridColumn.FieldName = "TestCase.UserModified";
			userModifiedGridColumn.Name = "userModifiedGridColumn";
			userModifiedGridColumn.OptionsColumn.AllowEdit = false;
			// 
			// filterComboBox
			// 
			resources.ApplyResources(filterComboBox, "filterComboBox");
			filterComboBox.ControlValue = "";
			filterComboBox.Name = "filterComboBox";
			filterComboBox.Properties.AccessibleDescription = resources.GetString("filterComboBox.Properties.AccessibleDescription");
			filterComboBox.Properties.AccessibleName = resources.GetString("filterComboBox.Properties.AccessibleName");
			filterComboBox.Properties.ActionButtonIndex = 2;
			filterComboBox.Properties.Appearance.Font = (Font)resources.GetObject("filterComboBox.Properties.Appearance.Font");
			filterComboBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("filterComboBox.Properties.Appearance.FontSizeDelta");
			filterComboBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("filterComboBox.Properties.Appearance.FontStyleDelta");
			filterComboBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("filterComboBox.Properties.Appearance.GradientMode");
			filterComboBox.Properties.Appearance.Image = (Image)resources.GetObject("filterComboBox.Properties.Appearance.Image");
			filterComboBox.Properties.Appearance.Options.UseFont = true;
			filterComboBox.Properties.AutoComplete = false;
			filterComboBox.Properties.AutoHeight = (bool)resources.GetObject("filterComboBox.Properties.AutoHeight");
			resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
			filterComboBox.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("filterComboBox.Properties.Buttons"), resources.GetString("filterComboBox.Properties.Buttons1"), (int)resources.GetObject("filterComboBox.Properties.Buttons2"), (bool)resources.GetObject("filterComboBox.Properties.Buttons3"), (bool)resources.GetObject("filterComboBox.Properties.Buttons4"), (bool)resources.GetObject("filterComboBox.Properties.Buttons5"), (ImageLocation)resources.GetObject("filterComboBox.Properties.Buttons6"), (Image)resources.GetObject("filterComboBox.Properties.Buttons7"), new KeyShortcut(Keys.None), serializableAppearanceObject1, resources.GetString("filterComboBox.Properties.Buttons8"), resources.GetObject("filterComboBox.Properties.Buttons9"), (SuperToolTip)resources.GetObject("filterComboBox.Properties.Buttons10"), (bool)resources.GetObject("filterComboBox.Properties.Buttons11")),
				new EditorButton((ButtonPredefines)resources.GetObject("filterComboBox.Properties.Buttons12")),
				new EditorButton((ButtonPredefines)resources.GetObject("filterComboBox.Properties.Buttons13"))});
			filterComboBox.Properties.DropDownRows = 20;
			filterComboBox.Properties.NullValuePrompt = resources.GetString("filterComboBox.Properties.NullValuePrompt");
			filterComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("filterComboBox.Properties.NullValuePromptShowForEmptyValue");
			filterComboBox.SelectedIndexChanged += filterComboBox_SelectedIndexChanged;
			filterComboBox.ButtonClick += filterComboBox_ButtonClick;
			filterComboBox.TextChanged += historyComboBox1_TextChanged;
			// 
			// buttonSelectAll
			// 
			resources.ApplyResources(buttonSelectAll, "buttonSelectAll");
			buttonSelectAll.Appearance.Font = (Font)resources.GetObject("buttonSelectAll.Appearance.Font");
			buttonSelectAll.Appearance.FontSizeDelta = (int)resources.GetObject("buttonSelectAll.Appearance.FontSizeDelta");
			buttonSelectAll.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonSelectAll.Appearance.FontStyleDelta");
			buttonSelectAll.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonSelectAll.Appearance.GradientMode");
			buttonSelectAll.Appearance.Image = (Image)resources.GetObject("buttonSelectAll.Appearance.Image");
			buttonSelectAll.Appearance.Options.UseFont = true;
			buttonSelectAll.Name = "buttonSelectAll";
			buttonSelectAll.WantDrawFocusRectangle = true;
			buttonSelectAll.Click += buttonSelectAll_Click;
			// 
			// buttonSelectNone
			// 
			resources.ApplyResources(buttonSelectNone, "buttonSelectNone");
			buttonSelectNone.Appearance.Font = (Font)resources.GetObject("buttonSelectNone.Appearance.Font");
			buttonSelectNone.Appearance.FontSizeDelta = (int)resources.GetObject("buttonSelectNone.Appearance.FontSizeDelta");
			buttonSelectNone.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonSelectNone.Appearance.FontStyleDelta");
			buttonSelectNone.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonSelectNone.Appearance.GradientMode");
			buttonSelectNone.Appearance.Image = (Image)resources.GetObject("buttonSelectNone.Appearance.Image");
			buttonSelectNone.Appearance.Options.UseFont = true;
			buttonSelectNone.Name = "buttonSelectNone";
			buttonSelectNone.WantDrawFocusRectangle = true;
			buttonSelectNone.Click += buttonSelectNone_Click;
			// 
			// fillProgressBarSelected
			// 
			resources.ApplyResources(fillProgressBarSelected, "fillProgressBarSelected");
			fillProgressBarSelected.Name = "fillProgressBarSelected";
			fillProgressBarSelected.Properties.AccessibleDescription = resources.GetString("fillProgressBarSelected.Properties.AccessibleDescription");
			fillProgressBarSelected.Properties.AccessibleName = resources.GetString("fillProgressBarSelected.Properties.AccessibleName");
			fillProgressBarSelected.Properties.AutoHeight = (bool)resources.GetObject("fillProgressBarSelected.Properties.AutoHeight");
			// 
			// buttonClear
			// 
			resources.ApplyResources(buttonClear, "buttonClear");
			buttonClear.Appearance.Font = (Font)resources.GetObject("buttonClear.Appearance.Font");
			buttonClear.Appearance.FontSizeDelta = (int)resources.GetObject("buttonClear.Appearance.FontSizeDelta");
			buttonClear.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonClear.Appearance.FontStyleDelta");
			buttonClear.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonClear.Appearance.GradientMode");
			buttonClear.Appearance.Image = (Image)resources.GetObject("buttonClear.Appearance.Image");
			buttonClear.Appearance.Options.UseFont = true;
			buttonClear.Name = "buttonClear";
			buttonClear.WantDrawFocusRectangle = true;
			buttonClear.Click += buttonClear_Click;
			// 
			// buttonDeselect
			// 
			resources.ApplyResources(buttonDeselect, "buttonDeselect");
			buttonDeselect.Appearance.Font = (Font)resources.GetObject("buttonDeselect.Appearance.Font");
			buttonDeselect.Appearance.FontSizeDelta = (int)resources.GetObject("buttonDeselect.Appearance.FontSizeDelta");
			buttonDeselect.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("buttonDeselect.Appearance.FontStyleDelta");
			buttonDeselect.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonDeselect.Appearance.GradientMode");
			buttonDeselect.Appearance.Image = (Image)resources.GetObject("buttonDeselect.Appearance.Image");
			buttonDeselect.Appearance.Options.UseFont = true;
			buttonDeselect.Name = "buttonDeselect";
			buttonDeselect.WantDrawFocusRectangle = true;
			buttonDeselect.Click += buttonDeselect_Click;
			// 
			// filterSelectedComboBox
			// 
			resources.ApplyResources(filterSelectedComboBox, "filterSelectedComboBox");
			filterSelectedComboBox.ControlValue = "";
			filterSelectedComboBox.Name = "filterSelectedComboBox";
			filterSelectedComboBox.Properties.AccessibleDescription = resources.GetString("filterSelectedComboBox.Properties.AccessibleDescription");
			filterSelectedComboBox.Properties.AccessibleName = resources.GetString("filterSelectedComboBox.Properties.AccessibleName");
			filterSelectedComboBox.Properties.ActionButtonIndex = 2;
			filterSelectedComboBox.Properties.Appearance.Font = (Font)resources.GetObject("filterSelectedComboBox.Properties.Appearance.Font");
			filterSelectedComboBox.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("filterSelectedComboBox.Properties.Appearance.FontSizeDelta");
			filterSelectedComboBox.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("filterSelectedComboBox.Properties.Appearance.FontStyleDelta");
			filterSelectedComboBox.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("filterSelectedComboBox.Properties.Appearance.GradientMode");
			filterSelectedComboBox.Properties.Appearance.Image = (Image)resources.GetObject("filterSelectedComboBox.Properties.Appearance.Image");
			filterSelectedComboBox.Properties.Appearance.Options.UseFont = true;
			filterSelectedComboBox.Properties.AutoComplete = false;
			filterSelectedComboBox.Properties.AutoHeight = (bool)resources.GetObject("filterSelectedComboBox.Properties.AutoHeight");
			resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
			filterSelectedComboBox.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("filterSelectedComboBox.Properties.Buttons"), resources.GetString("filterSelectedComboBox.Properties.Buttons1"), (int)resources.GetObject("filterSelectedComboBox.Properties.Buttons2"), (bool)resources.GetObject("filterSelectedComboBox.Properties.Buttons3"), (bool)resources.GetObject("filterSelectedComboBox.Properties.Buttons4"), (bool)resources.GetObject("filterSelectedComboBox.Properties.Buttons5"), (ImageLocation)resources.GetObject("filterSelectedComboBox.Properties.Buttons6"), (Image)resources.GetObject("filterSelectedComboBox.Properties.Buttons7"), new KeyShortcut(Keys.None), serializableAppearanceObject2, resources.GetString("filterSelectedComboBox.Properties.Buttons8"), resources.GetObject("filterSelectedComboBox.Properties.Buttons9"), (SuperToolTip)resources.GetObject("filterSelectedComboBox.Properties.Buttons10"), (bool)resources.GetObject("filterSelectedComboBox.Properties.Buttons11")),
				new EditorButton((ButtonPredefines)resources.GetObject("filterSelectedComboBox.Properties.Buttons12")),
				new EditorButton((ButtonPredefines)resources.GetObject("filterSelectedComboBox.Properties.Buttons13"))});
			filterSelectedComboBox.Properties.DropDownRows = 20;
			filterSelectedComboBox.Properties.NullValuePrompt = resources.GetString("filterSelectedComboBox.Properties.NullValuePrompt");
			filterSelectedComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("filterSelectedComboBox.Properties.NullValuePromptShowForEmptyValue");
			filterSelectedComboBox.SelectedIndexChanged += filterSelectedComboBox_SelectedIndexChanged;
			filterSelectedComboBox.ButtonClick += filterSelectedComboBox_ButtonClick;
			filterSelectedComboBox.TextChanged += filterSelectedComboBox_TextChanged;
			// 
			// selectedTestCasesGridControl
			// 
			resources.ApplyResources(selectedTestCasesGridControl, "selectedTestCasesGridControl");
			selectedTestCasesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("selectedTestCasesGridControl.EmbeddedNavigator.AccessibleDescription");
			selectedTestCasesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("selectedTestCasesGridControl.EmbeddedNavigator.AccessibleName");
			selectedTestCasesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = (DefaultBoolean)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip");
			selectedTestCasesGridControl.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.Anchor");
			selectedTestCasesGridControl.EmbeddedNavigator.BackgroundImage = (Image)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.BackgroundImage");
			selectedTestCasesGridControl.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.BackgroundImageLayout");
			selectedTestCasesGridControl.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.ImeMode");
			selectedTestCasesGridControl.EmbeddedNavigator.MaximumSize = (Size)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.MaximumSize");
			selectedTestCasesGridControl.EmbeddedNavigator.TextLocation = (NavigatorButtonsTextLocation)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.TextLocation");
			selectedTestCasesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("selectedTestCasesGridControl.EmbeddedNavigator.ToolTip");
			selectedTestCasesGridControl.EmbeddedNavigator.ToolTipIconType = (ToolTipIconType)resources.GetObject("selectedTestCasesGridControl.EmbeddedNavigator.ToolTipIconType");
			selectedTestCasesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("selectedTestCasesGridControl.EmbeddedNavigator.ToolTipTitle");
			selectedTestCasesGridControl.MainView = selectedTestCasesGridView;
			selectedTestCasesGridControl.Name = "selectedTestCasesGridControl";
			selectedTestCasesGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
				repositoryItemDateEdit2,
				repositoryItemTimeSpanEdit1});
			selectedTestCasesGridControl.ViewCollection.AddRange(new BaseView[] {
				selectedTestCasesGridView});
			selectedTestCasesGridControl.Click += selectedTestCasesGridControl_Click;
			// 
			// selectedTestCasesGridView
			// 
			resources.ApplyResources(selectedTestCasesGridView, "selectedTestCasesGridView");
			selectedTestCasesGridView.Columns.AddRange(new GridColumn[] {
				gridColumn1,
				gridColumn2,
				gridColumn3,
				gridColumn4,
				gridColumn5,
				gridColumn6,
				gridColumn8,
				gridColumn9,
				gridColumn10});
			selectedTestCasesGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			selectedTestCasesGridView.GridControl = selectedTestCasesGridControl;
			selectedTestCasesGridView.Name = "selectedTestCasesGridView";
			selectedTestCasesGridView.OptionsBehavior.AutoExpandAllGroups = true;
			selectedTestCasesGridView.OptionsLayout.StoreAllOptions = true;
			selectedTestCasesGridView.OptionsMenu.EnableColumnMenu = false;
			selectedTestCasesGridView.OptionsMenu.EnableFooterMenu = false;
			selectedTestCasesGridView.OptionsMenu.EnableGroupPanelMenu = false;
			selectedTestCasesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			selectedTestCasesGridView.OptionsSelection.MultiSelect = true;
			selectedTestCasesGridView.OptionsView.ColumnAutoWidth = false;
			selectedTestCasesGridView.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.Button;
			selectedTestCasesGridView.OptionsView.RowAutoHeight = true;
			selectedTestCasesGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
			selectedTestCasesGridView.OptionsView.ShowFooter = true;
			selectedTestCasesGridView.OptionsView.ShowGroupPanel = false;
			selectedTestCasesGridView.OptionsView.ShowIndicator = false;
			selectedTestCasesGridView.SortInfo.AddRange(new GridColumnSortInfo[] {
				new GridColumnSortInfo(gridColumn1, ColumnSortOrder.Ascending)});
			selectedTestCasesGridView.CustomDrawFooterCell += selectedTestCasesGridView_CustomDrawFooterCell;
			selectedTestCasesGridView.CustomSummaryCalculate += selectedTestCasesGridView_CustomSummaryCalculate;
			selectedTestCasesGridView.SelectionChanged += selectedTestCasesGridView_SelectionChanged;
			selectedTestCasesGridView.ColumnFilterChanged += selectedTestCasesGridView_ColumnFilterChanged;
			selectedTestCasesGridView.ShowFilterPopupListBox += selectedTestCasesGridView_ShowFilterPopupListBox;
			selectedTestCasesGridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;
			selectedTestCasesGridView.CustomColumnDisplayText += selectedTestCasesGridView_CustomColumnDisplayText;
			selectedTestCasesGridView.GotFocus += selectedTestCasesGridView_GotFocus;
			// 
			// gridColumn1
			// 
			resources.ApplyResources(gridColumn1, "gridColumn1");
			gridColumn1.FieldName = "TestCase.TitleIntelligent";
			gridColumn1.Name = "gridColumn1";
			gridColumn1.OptionsColumn.AllowEdit = false;
			gridColumn1.OptionsColumn.AllowShowHide = false;
			gridColumn1.Summary.AddRange(new GridSummaryItem[] {
				new GridColumnSummaryItem()});
			// 
			// gridColumn2
			// 
			resources.ApplyResources(gridColumn2, "gridColumn2");
			gridColumn2.FieldName = "TestCase.VisualParentPath";
			gridColumn2.Name = "gridColumn2";
			gridColumn2.OptionsColumn.AllowEdit = false;
			// 
			// gridColumn3
			// 
			resources.ApplyResources(gridColumn3, "gridColumn3");
			gridColumn3.ColumnEdit = repositoryItemDateEdit2;
			gridColumn3.DisplayFormat.FormatString = "g";
			gridColumn3.DisplayFormat.FormatType = FormatType.DateTime;
			gridColumn3.FieldName = "TestCase.DateCreated";
			gridColumn3.MaxWidth = 100;
			gridColumn3.MinWidth = 100;
			gridColumn3.Name = "gridColumn3";
			gridColumn3.OptionsColumn.AllowEdit = false;
			gridColumn3.OptionsColumn.FixedWidth = true;
			// 
			// repositoryItemDateEdit2
			// 
			resources.ApplyResources(repositoryItemDateEdit2, "repositoryItemDateEdit2");
			repositoryItemDateEdit2.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemDateEdit2.Buttons"))});
			repositoryItemDateEdit2.CalendarTimeProperties.AccessibleDescription = resources.GetString("repositoryItemDateEdit2.CalendarTimeProperties.AccessibleDescription");
			repositoryItemDateEdit2.CalendarTimeProperties.AccessibleName = resources.GetString("repositoryItemDateEdit2.CalendarTimeProperties.AccessibleName");
			repositoryItemDateEdit2.CalendarTimeProperties.AutoHeight = (bool)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.AutoHeight");
			repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
				new EditorButton()});
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.AutoComplete");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.BeepOnError = (bool)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.BeepOnError");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.EditMask = resources.GetString("repositoryItemDateEdit2.CalendarTimeProperties.Mask.EditMask");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.IgnoreMaskBlank");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.MaskType = (MaskType)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.MaskType");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.PlaceHolder = (char)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.PlaceHolder");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.SaveLiteral = (bool)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.SaveLiteral");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.ShowPlaceHolders");
			repositoryItemDateEdit2.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat");
			repositoryItemDateEdit2.CalendarTimeProperties.NullValuePrompt = resources.GetString("repositoryItemDateEdit2.CalendarTimeProperties.NullValuePrompt");
			repositoryItemDateEdit2.CalendarTimeProperties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.NullValuePromptShowForEmptyValue");
			repositoryItemDateEdit2.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("repositoryItemDateEdit2.Mask.AutoComplete");
			repositoryItemDateEdit2.Mask.BeepOnError = (bool)resources.GetObject("repositoryItemDateEdit2.Mask.BeepOnError");
			repositoryItemDateEdit2.Mask.EditMask = resources.GetString("repositoryItemDateEdit2.Mask.EditMask");
			repositoryItemDateEdit2.Mask.IgnoreMaskBlank = (bool)resources.GetObject("repositoryItemDateEdit2.Mask.IgnoreMaskBlank");
			repositoryItemDateEdit2.Mask.MaskType = (MaskType)resources.GetObject("repositoryItemDateEdit2.Mask.MaskType");
			repositoryItemDateEdit2.Mask.PlaceHolder = (char)resources.GetObject("repositoryItemDateEdit2.Mask.PlaceHolder");
			repositoryItemDateEdit2.Mask.SaveLiteral = (bool)resources.GetObject("repositoryItemDateEdit2.Mask.SaveLiteral");
			repositoryItemDateEdit2.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemDateEdit2.Mask.ShowPlaceHolders");
			repositoryItemDateEdit2.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemDateEdit2.Mask.UseMaskAsDisplayFormat");
			repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
			// 
			// gridColumn4
			// 
			resources.ApplyResources(gridColumn4, "gridColumn4");
			gridColumn4.FieldName = "TestCase.UserCreated";
			gridColumn4.Name = "gridColumn4";
			gridColumn4.OptionsColumn.AllowEdit = false;
			// 
			// gridColumn5
			// 
			resources.ApplyResources(gridColumn5, "gridColumn5");
			gridColumn5.ColumnEdit = repositoryItemDateEdit2;
			gridColumn5.DisplayFormat.FormatString = "g";
			gridColumn5.DisplayFormat.FormatType = FormatType.DateTime;
			gridColumn5.FieldName = "TestCase.DateModified";
			gridColumn5.MaxWidth = 100;
			gridColumn5.MinWidth = 100;
			gridColumn5.Name = "gridColumn5";
			gridColumn5.OptionsColumn.AllowEdit = false;
			gridColumn5.OptionsColumn.FixedWidth = true;
			// 
			// gridColumn6
			// 
			resources.ApplyResources(gridColumn6, "gridColumn6");
			gridColumn6.FieldName = "TestCase.UserModified";
			gridColumn6.Name = "gridColumn6";
			gridColumn6.OptionsColumn.AllowEdit = false;
			// 
			// gridColumn8
			// 
			resources.ApplyResources(gridColumn8, "gridColumn8");
			gridColumn8.FieldName = "MinDuration";
			gridColumn8.MinWidth = 100;
			gridColumn8.Name = "gridColumn8";
			gridColumn8.OptionsColumn.AllowEdit = false;
			gridColumn8.OptionsFilter.AllowAutoFilter = false;
			gridColumn8.Summary.AddRange(new GridSummaryItem[] {
				new GridColumnSummaryItem((SummaryItemType)resources.GetObject("gridColumn8.Summary"))});
			// 
			// gridColumn9
			// 
			resources.ApplyResources(gridColumn9, "gridColumn9");
			gridColumn9.FieldName = "AvgDuration";
			gridColumn9.MinWidth = 100;
			gridColumn9.Name = "gridColumn9";
			gridColumn9.OptionsColumn.AllowEdit = false;
			gridColumn9.OptionsFilter.AllowAutoFilter = false;
			gridColumn9.Summary.AddRange(new GridSummaryItem[] {
				new GridColumnSummaryItem((SummaryItemType)resources.GetObject("gridColumn9.Summary"))});
			// 
			// gridColumn10
			// 
			resources.ApplyResources(gridColumn10, "gridColumn10");
			gridColumn10.FieldName = "MaxDuration";
			gridColumn10.MinWidth = 100;
			gridColumn10.Name = "gridColumn10";
			gridColumn10.OptionsColumn.AllowEdit = false;
			gridColumn10.OptionsFilter.AllowAutoFilter = false;
			gridColumn10.Summary.AddRange(new GridSummaryItem[] {
				new GridColumnSummaryItem((SummaryItemType)resources.GetObject("gridColumn10.Summary"))});
			// 
			// repositoryItemTimeSpanEdit1
			// 
			resources.ApplyResources(repositoryItemTimeSpanEdit1, "repositoryItemTimeSpanEdit1");
			repositoryItemTimeSpanEdit1.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemTimeSpanEdit1.Buttons"))});
			repositoryItemTimeSpanEdit1.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.AutoComplete");
			repositoryItemTimeSpanEdit1.Mask.BeepOnError = (bool)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.BeepOnError");
			repositoryItemTimeSpanEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeSpanEdit1.Mask.EditMask");
			repositoryItemTimeSpanEdit1.Mask.IgnoreMaskBlank = (bool)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.IgnoreMaskBlank");
			repositoryItemTimeSpanEdit1.Mask.MaskType = (MaskType)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.MaskType");
			repositoryItemTimeSpanEdit1.Mask.PlaceHolder = (char)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.PlaceHolder");
			repositoryItemTimeSpanEdit1.Mask.SaveLiteral = (bool)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.SaveLiteral");
			repositoryItemTimeSpanEdit1.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.ShowPlaceHolders");
			repositoryItemTimeSpanEdit1.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemTimeSpanEdit1.Mask.UseMaskAsDisplayFormat");
			repositoryItemTimeSpanEdit1.Name = "repositoryItemTimeSpanEdit1";
			repositoryItemTimeSpanEdit1.TouchUIMaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 999);
			repositoryItemTimeSpanEdit1.TouchUIMinValue = new DateTime(0L);
			// 
			// keepTreeStructureCheckEdit
			// 
			resources.ApplyResources(keepTreeStructureCheckEdit, "keepTreeStructureCheckEdit");
			keepTreeStructureCheckEdit.Name = "keepTreeStructureCheckEdit";
			keepTreeStructureCheckEdit.Properties.AccessibleDescription = resources.GetString("keepTreeStructureCheckEdit.Properties.AccessibleDescription");
			keepTreeStructureCheckEdit.Properties.AccessibleName = resources.GetString("keepTreeStructureCheckEdit.Properties.AccessibleName");
			keepTreeStructureCheckEdit.Properties.Appearance.Font = (Font)resources.GetObject("keepTreeStructureCheckEdit.Properties.Appearance.Font");
			keepTreeStructureCheckEdit.Properties.Appearance.FontSizeDelta = (int)resources.GetObject("keepTreeStructureCheckEdit.Properties.Appearance.FontSizeDelta");
			keepTreeStructureCheckEdit.Properties.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("keepTreeStructureCheckEdit.Properties.Appearance.FontStyleDelta");
			keepTreeStructureCheckEdit.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("keepTreeStructureCheckEdit.Properties.Appearance.GradientMode");
			keepTreeStructureCheckEdit.Properties.Appearance.Image = (Image)resources.GetObject("keepTreeStructureCheckEdit.Properties.Appearance.Image");
			keepTreeStructureCheckEdit.Properties.Appearance.Options.UseFont = true;
			keepTreeStructureCheckEdit.Properties.AutoHeight = (bool)resources.GetObject("keepTreeStructureCheckEdit.Properties.AutoHeight");
			keepTreeStructureCheckEdit.Properties.AutoWidth = true;
			keepTreeStructureCheckEdit.Properties.Caption = resources.GetString("keepTreeStructureCheckEdit.Properties.Caption");
			keepTreeStructureCheckEdit.Properties.DisplayValueChecked = resources.GetString("keepTreeStructureCheckEdit.Properties.DisplayValueChecked");
			keepTreeStructureCheckEdit.Properties.DisplayValueGrayed = resources.GetString("keepTreeStructureCheckEdit.Properties.DisplayValueGrayed");
			keepTreeStructureCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("keepTreeStructureCheckEdit.Properties.DisplayValueUnchecked");
			// 
			// fillBackgroundWorker
			// 
			fillBackgroundWorker.WorkerReportsProgress = true;
			fillBackgroundWorker.WorkerSupportsCancellation = true;
			fillBackgroundWorker.DoWork += fillBackgroundWorker_DoWork;
			fillBackgroundWorker.ProgressChanged += fillBackgroundWorker_ProgressChanged;
			fillBackgroundWorker.RunWorkerCompleted += fillBackgroundWorker_RunWorkerCompleted;
			// 
			// filterStartTimer
			// 
			filterStartTimer.Interval = 500;
			filterStartTimer.Tick += filterStartTimer_Tick;
			// 
			// fillSelectedBackgroundWorker
			// 
			fillSelectedBackgroundWorker.WorkerReportsProgress = true;
			fillSelectedBackgroundWorker.WorkerSupportsCancellation = true;
			fillSelectedBackgroundWorker.DoWork += fillSelectedBackgroundWorker_DoWork;
			fillSelectedBackgroundWorker.ProgressChanged += fillSelectedBackgroundWorker_ProgressChanged;
			fillSelectedBackgroundWorker.RunWorkerCompleted += fillSelectedBackgroundWorker_RunWorkerCompleted;
			// 
			// filterSelectedStartTimer
			// 
			filterSelectedStartTimer.Interval = 500;
			filterSelectedStartTimer.Tick += filterSelectedStartTimer_Tick;
			// 
			// _dataSourceAttributeWorker
			// 
			_dataSourceAttributeWorker.WorkerReportsProgress = true;
			_dataSourceAttributeWorker.WorkerSupportsCancellation = true;
			_dataSourceAttributeWorker.DoWork += dataSourceAttributeWorker_DoWork;
			_dataSourceAttributeWorker.RunWorkerCompleted += dataSourceAttributeWorker_RunWorkerCompleted;
			// 
			// _attributeColumnsWorker
			// 
			_attributeColumnsWorker.WorkerReportsProgress = true;
			_attributeColumnsWorker.WorkerSupportsCancellation = true;
			_attributeColumnsWorker.DoWork += _attributeColumnsWorker_DoWork;
			_attributeColumnsWorker.RunWorkerCompleted += _attributeColumnsWorker_RunWorkerCompleted;
			// 
			// TestUnitSelectListChooserControl
			// 
			resources.ApplyResources(this, "$this");
			Appearance.Font = (Font)resources.GetObject("TestUnitSelectListChooserControl.Appearance.Font");
			Appearance.FontSizeDelta = (int)resources.GetObject("TestUnitSelectListChooserControl.Appearance.FontSizeDelta");
			Appearance.FontStyleDelta = (FontStyle)resources.GetObject("TestUnitSelectListChooserControl.Appearance.FontStyleDelta");
			Appearance.GradientMode = (LinearGradientMode)resources.GetObject("TestUnitSelectListChooserControl.Appearance.GradientMode");
			Appearance.Image = (Image)resources.GetObject("TestUnitSelectListChooserControl.Appearance.Image");
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(testCasesSplitContainer);
			Name = "TestUnitSelectListChooserControl";
			Load += TestUnitSelectFilterControlNew_Load;
			VisibleChanged += testSuitSelectFilterControl_VisibleChanged;
			((ISupportInitialize)testCasesSplitContainer).EndInit();
			testCasesSplitContainer.ResumeLayout(false);
			((ISupportInitialize)testCasesGridControl).EndInit();
			((ISupportInitialize)testCasesGridView).EndInit();
			((ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
			((ISupportInitialize)repositoryItemDateEdit1).EndInit();
			((ISupportInitialize)filterComboBox.Properties).EndInit();
			((ISupportInitialize)fillProgressBarSelected.Properties).EndInit();
			((ISupportInitialize)filterSelectedComboBox.Properties).EndInit();
			((ISupportInitialize)selectedTestCasesGridControl).EndInit();
			((ISupportInitialize)selectedTestCasesGridView).EndInit();
			((ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
			((ISupportInitialize)repositoryItemDateEdit2).EndInit();
			((ISupportInitialize)repositoryItemTimeSpanEdit1).EndInit();
			((ISupportInitialize)keepTreeStructureCheckEdit.Properties).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Carries the trimmed filter text from the UI thread to a fill worker.
		/// </summary>
		private class FilterInfo {
			public const int MaxResultCount = 100;

			public string FilterText { get; set; }
		}

		/// <summary>
		/// One row of either grid; a move passes the same instance between lists, so computed
		/// attributes and durations travel with it.
		/// </summary>
		private class TestCaseChooseModel {
			/// <summary>
			/// doAttributes and gridView_CustomUnboundColumnData treat this object as a dictionary
			/// keyed by attribute field name.
			/// </summary>
			public readonly dynamic Attributes = new ExpandoObject();
			/// <summary>
			/// Set by doAttributes once the row's attributes and durations are filled; UpdateUI
			/// waits until every candidate row has it.
			/// </summary>
			public bool IsProcessed;

			public TestCaseChooseModel(TestCase testCase) {
				TestCase = testCase;
			}

			public TestCase TestCase { get; private set; }
			/// <summary>
			/// The three durations stay TimeSpan.Zero until the attribute worker processes the row.
			/// </summary>
			public TimeSpan MinDuration { get; set; }
			public TimeSpan MaxDuration { get; set; }
			public TimeSpan AvgDuration { get; set; }
		}
	}
}
