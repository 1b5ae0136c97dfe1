/*
 * Shows test cases matching a filter text in a grid and lets the user select them. Typing in the
 * filter combo box restarts a short timer. When it ticks, a BackgroundWorker builds a fresh
 * DataTable from the project's test case manager, keeping only test cases the current user may
 * view. On completion the table is bound to the grid, the attribute columns are added once, and
 * the saved grid layout is restored. The _state field tracks each fill, drives what UpdateUI
 * enables, and blocks closing the form while a fill is running.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Search.ForAll;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.RuntimeWindowsMain.Code.UI;
using Attribute=SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;

namespace SybeNix.Main.TestUnitsAndCases.TestCases.Select {
	public partial class TestCaseSelectListControl : ExtendedUserControlBase, ITestCaseSelectControl {
		/// <summary>
		/// Carries the trimmed filter text into the worker as its argument, so the background
		/// thread never reads the combo box.
		/// </summary>
		class FilterInfo {
			public string FilterText { get; set; }
		}
		/// <summary>
		/// Set on the first completed fill, so the attribute-style grid columns are added to the
		/// view only once and reused by later fills.
		/// </summary>
		bool _everAddedAttributeColumns;
		/// <summary>
		/// While true, notifySelectionChanged raises nothing and text changes do not restart the
		/// filter timer.
		/// </summary>
		bool _ignoreSelectionChanged;
		/// <summary>
		/// Guards the first-visible initialization in the VisibleChanged handler so it runs once.
		/// </summary>
		bool _initialized;
		/// <summary>
		/// Once set, ensureListFilled no longer starts a fill.
		/// </summary>
		bool _listFilled;
		/// <summary>
		/// Set to Started by startFiltering and to Completed when the worker finishes; UpdateUI and
		/// form_Closing both branch on it.
		/// </summary>
		SearchForAllStateMachineState _state = SearchForAllStateMachineState.Idle;

		public event EventHandler SelectionChanged;

		/// <summary>
		/// Gets the selected test case
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TestCaseHolder SelectedItem {
			// Wraps the TestCase object stored in the first selected row's hidden "TestCase"
			// column. Returns null in design mode or when no data row is selected.
			get {
				if (DesignMode)
					return null;
				TestCaseHolder result = null;
				if (testCasesGridView.GetSelectedDataRowCount() > 0)
					result = new TestCaseHolder((TestCase)((DataRowView)testCasesGridView.GetRow(testCasesGridView.GetSelectedRows()[0])).Row["TestCase"]);
				return result;
			}
			// Assigned values are ignored.
			set {
			}
		}

		[DefaultValue(false)]
		public bool AutoInitialize {
			get;
			set;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CheckCount {
			// Same selected-row count that updateCountLabel shows as its second number.
			get {
				return testCasesGridView.GetSelectedDataRowCount();
			}
		}

		DataTable _table;
		/// <summary>
		/// Passed as the result limit to GetTestCasesDeepFlatByFilter. Rows the user cannot view
		/// are dropped afterwards, so the grid may show fewer than this.
		/// </summary>
		public const int MaxResultCount = 100;

		void notifySelectionChanged() {
			if (!_ignoreSelectionChanged) {
				if (null != SelectionChanged)
					SelectionChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// I've moved the code from the constructor to VisibleChanged because this is not the perfect
		/// place to query the database and it's better to leave the constructor fast.
		/// </summary>
		void testSuitSelectFilterControl_VisibleChanged(object sender, EventArgs e) {
			// Runs only on the first time the control becomes visible at runtime.
			if (!DesignMode && Visible) {
				if (!_initialized) {
					_initialized = true;
					if (AutoInitialize) {
						// The flag is cleared as soon as ensureListFilled returns, which is right
						// after the worker starts, not after its results are bound.
						_ignoreSelectionChanged = true;
						ensureListFilled();
						_ignoreSelectionChanged = false;
					}
					UpdateUI();
				}
			}
		}


		/// <summary>
		/// Maps the fill state to the controls. Idle, Completed and Cancelled enable the combo box
		/// and hide the marquee. Started disables the combo box and shows the marquee. Cancelling
		/// disables the box without the marquee. Any other state throws.
		/// </summary>
		public override void UpdateUI() {
			base.UpdateUI();
			switch (_state) {
				case SearchForAllStateMachineState.Idle:
				case SearchForAllStateMachineState.Completed:
				case SearchForAllStateMachineState.Cancelled:
					filterComboBox.Enabled = true;
					fillProgressBar.Visible = false;
					break;
				case SearchForAllStateMachineState.Started:
					filterComboBox.Enabled = false;
					fillProgressBar.Visible = true;
					break;
				case SearchForAllStateMachineState.Cancelling:
					filterComboBox.Enabled = false;
					fillProgressBar.Visible = false;
					break;
				default:
					throw new ArgumentException(String.Format("Unknown state '{0}'.", _state));
			}

			// Button 0 is the clear button handled in filterComboBox_ButtonClick. It shows only
			// when the text has non-whitespace characters.
			filterComboBox.Properties.Buttons[0].Visible = (filterComboBox.Text.Trim().Length > 0);
		}

		/// <summary>
		/// Creates a new test unit select filter.
		/// </summary>
		public TestCaseSelectListControl() {
			InitializeComponent();

			if (!DesignMode) {
				// The timer debounces typing: a fill starts only after the text has been unchanged
				// for one mouse-hover interval.
				filterStartTimer.Interval = SystemInformation.MouseHoverTime;
			}
		}

		void TestUnitSelectFilterControlNew_Load(object sender, EventArgs e) {
			if (!DesignMode) {
				InitiallyFillLists();
				updateCountLabel();
				restoreHistory();
				var f = this.FindForm();
				// The Closing hook is attached only when the control is hosted in a form.
				if (f != null) {
					f.Closing += form_Closing;
				}
				this.UpdateUI();
			}
		}

		/// <summary>
		/// Saves the grid layout and filter history only when no fill is running. In the Started or
		/// Cancelling state the close is cancelled.
		/// </summary>
		void form_Closing(object sender, CancelEventArgs e) {
			switch (_state) {
				case SearchForAllStateMachineState.Idle:
				case SearchForAllStateMachineState.Completed:
				case SearchForAllStateMachineState.Cancelled:
					// all well and good
					saveHistory();
					break;
				default:
					e.Cancel = true;
					break;
			}
		}

		private void saveHistory() {
			// Uses the same key that RunWorkerCompleted passes to RestoreState.
			new XtraGridState(testCasesGridView).PersistsState("testCasesGridView");
			filterComboBox.SaveHistory();
			filterComboBox.SaveState(null);
		}

		private void restoreHistory() {
			filterComboBox.LoadHistory();
			filterComboBox.RestoreState(null);
		}

		void ensureListFilled() {
			if (!_listFilled) {
				startFiltering();
				_listFilled = true;
			}
		}

		void filterComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateUI();
		}
		/// <summary>
		/// Runs on the worker thread. A cancellation thrown by CancelHelper becomes e.Cancel. Other
		/// exceptions reach RunWorkerCompleted as e.Error.
		/// </summary>
		void fillBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			var bw = (BackgroundWorker) sender;
			var filterInfo = (FilterInfo) e.Argument;
			try {
				doFilter(bw, filterInfo);
			}
			catch (OperationCanceledException) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Replaces _table with a new empty table, queries up to MaxResultCount matches, then adds
		/// each viewable one. The cancel check runs before the query, after it, and when count is
		/// 0, 10, 20 and so on, that is, on the 1st, 11th and 21st item.
		/// </summary>
		void doFilter(BackgroundWorker bw, FilterInfo filterInfo) {
		    CancelHelper.CheckThrowCancel(bw);

            createTableStructure();

            var project = MainHost.Current.CurrentProject;
            var user = project.Settings.CurrentUser;

			var all = project.TestCaseManager.GetTestCasesDeepFlatByFilter(filterInfo.FilterText, MaxResultCount);
            CancelHelper.CheckThrowCancel(bw);

			var testCaseTreeController = new TestCaseTreeController(project, user);
			var count = 0;
			foreach (var testCase in all) {
				if (testCaseTreeController.CanViewTestCase(testCase)) {
					addToTable(testCase);
				}
				if (count % 10 == 0)
					CancelHelper.CheckThrowCancel(bw);
				count++;
			}
		}

		/// <summary>
		/// The first six column names match the FieldName values of the designer's grid columns.
		/// "TestCase" holds the object that SelectedItem reads back. Each displayable attribute
		/// field of the default style adds one more column typed with that field's .NET type.
		/// </summary>
		void createTableStructure() {
			_table = new DataTable("test-cases");
			_table.Columns.Add("Title", typeof (string));
			_table.Columns.Add("Path", typeof (string));
			_table.Columns.Add("DateCreated", typeof (DateTime));
			_table.Columns.Add("UserCreated", typeof (string));
			_table.Columns.Add("DateModified", typeof (DateTime));
			_table.Columns.Add("UserModified", typeof (string));
			_table.Columns.Add("TestCase", typeof (object));

			var defAttribStyle =
				MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(
					AttributeStyleFor.TestCase);
			if (defAttribStyle != null) {
				foreach (var field in defAttribStyle.ListDisplayableFields) {
					_table.Columns.Add(field.Name, field.FieldInfo.NetType);
				}
			}
		}

		/// <summary>
		/// Fills every column created by createTableStructure. Empty or missing attributes are
		/// stored as DBNull so the typed attribute columns accept them.
		/// </summary>
		void addToTable(TestCase testCase) {
            DataRow row = _table.NewRow();
            row["Title"] = testCase.TitleIntelligent;
            row["Path"] = testCase.VisualParentPath;
            row["DateCreated"] = testCase.DateCreated;
            row["UserCreated"] = testCase.UserCreated.NameIntelli;
            row["DateModified"] = testCase.DateModified;
            row["UserModified"] = testCase.UserModified.NameIntelli;
            row["TestCase"] = testCase;
            var defAttribStyle =
                MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(
                    AttributeStyleFor.TestCase);
            if (defAttribStyle != null) {
                IAttributeAware attributable = testCase;
                foreach (var field in defAttribStyle.ListDisplayableFields) {
                    Attribute attribute = attributable.GetAttribute(field);
                    if (DBObjectBase.IsNullOrEmpty(attribute)) {
                        row[field.Name] = DBNull.Value;
                    } else {
                        row[field.Name] = attribute.Value;
                    }
                }
            }
			_table.Rows.Add(row);
		}

		void fillBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			UpdateUI();
		}

		/// <summary>
		/// On error the exception is logged and rethrown on the UI thread wrapped in an
		/// ApplicationException. The finally block still sets Completed and refreshes the UI first.
		/// On success the layout is restored only after the attribute columns exist, so it can
		/// cover them too.
		/// </summary>
		void fillBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			try {
				if (e.Error != null) {
					var logger = LogCentral.Current;
					logger.LogError("Error during background filtering.", e.Error);
					throw new ApplicationException(Resources.SR_TestSuitSelectFilterControl_fillBackgroundWorkerRunWorkerCompleted_Filtering, e.Error);
				} else {
					testCasesGridControl.DataSource = _table;
					addAttributeColumnsToDataView();
					new XtraGridState(testCasesGridView).RestoreState("testCasesGridView");
				}
			}
			finally {
				_state = SearchForAllStateMachineState.Completed;
				UpdateUI();
			}
		}

		/// <summary>
		/// Chooses a date, check or text column per attribute field type. A field type not listed
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		void addAttributeColumnsToDataView() {
			if (!_everAddedAttributeColumns) {
				_everAddedAttributeColumns = true;
				// now, add the attribute style fields
				var defAttribStyle =
					MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(
						AttributeStyleFor.TestCase);
				if (defAttribStyle != null) {
					foreach (var field in defAttribStyle.ListDisplayableFields) {
						switch (field.FieldType) {
							case AttributeStyleFieldType.Date:
								addDateAttributeToDataView(field);
								break;
							case AttributeStyleFieldType.YesNo:
								addCheckAttributeToDataView(field);
								break;
							case AttributeStyleFieldType.SelectField:
							case AttributeStyleFieldType.Value:
							case AttributeStyleFieldType.Color:
							case AttributeStyleFieldType.MinMax:
							case AttributeStyleFieldType.MinMaxGoal:
							case AttributeStyleFieldType.Goal:
							case AttributeStyleFieldType.BlockingTestCase:
							case AttributeStyleFieldType.Standards:
							case AttributeStyleFieldType.Text:
							case AttributeStyleFieldType.Memo:
								addStringAttributeToDataView(field);
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}
					}
				}
			}
		}

		/// <summary>
		/// Each added column gets its own editor, registered in the grid's repository under a GUID
		/// name so names never clash. Date columns are fixed at 90 pixels and appended as the last
		/// visible column.
		/// </summary>
		void addDateAttributeToDataView(SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyleField field) {
			var repoDate = new RepositoryItemDateEdit {Name = Guid.NewGuid().ToString()};
			testCasesGridView.GridControl.RepositoryItems.Add(repoDate);
			GridColumn columnField = testCasesGridView.Columns.Add();
			columnField.VisibleIndex = Int32.MaxValue;
			columnField.FieldName = field.Name;
			columnField.Caption = field.Name;
			columnField.Width = 90;
			columnField.UnboundType = UnboundColumnType.DateTime;
			columnField.Visible = true;
			columnField.OptionsColumn.FixedWidth = true;
			columnField.OptionsColumn.AllowEdit = false;
			columnField.ColumnEdit = repoDate;
			columnField.VisibleIndex = testCasesGridView.Columns.Count - 1;
		}

		void addCheckAttributeToDataView(AttributeStyleField field) {
			var repoCheck = new RepositoryItemCheckEdit {Name = Guid.NewGuid().ToString(), AllowGrayed = false};
			testCasesGridView.GridControl.RepositoryItems.Add(repoCheck);
			GridColumn columnField = testCasesGridView.Columns.Add();
			columnField.FieldName = field.Name;
			columnField.Caption = field.Name;
			// The field's default grid width is used, but never below 28 pixels.
			columnField.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
			columnField.UnboundType = UnboundColumnType.Boolean;
			columnField.Visible = true;
			columnField.OptionsColumn.AllowEdit = false;
			columnField.ColumnEdit = repoCheck;
			columnField.VisibleIndex = testCasesGridView.Columns.Count - 1;
		}

		/// <summary>
		/// String-like field types share this plain text column, 75 pixels wide and read-only.
		/// </summary>
		void addStringAttributeToDataView(AttributeStyleField field) {
			var repoText = new RepositoryItemTextEdit {Name = Guid.NewGuid().ToString()};
			testCasesGridView.GridControl.RepositoryItems.Add(repoText);
			GridColumn columnField = testCasesGridView.Columns.Add();
			columnField.Visible = true;
			columnField.ColumnEdit = repoText;
			columnField.UnboundType = UnboundColumnType.String;
			columnField.Width = 75;
			columnField.Caption = field.Name;
			columnField.FieldName = field.Name;
			columnField.OptionsColumn.AllowEdit = false;
			columnField.ColumnEdit = repoText;
			columnField.VisibleIndex = testCasesGridView.Columns.Count - 1;
		}

		/// <summary>
		/// Each keystroke stops the timer. The timer restarts only when no fill is running, so
		/// typing during a fill schedules no new one.
		/// </summary>
		void historyComboBox1_TextChanged(object sender, EventArgs e) {
			if (!_ignoreSelectionChanged) {
				filterStartTimer.Stop();
				switch (_state) {
					case SearchForAllStateMachineState.Idle:
					case SearchForAllStateMachineState.Completed:
					case SearchForAllStateMachineState.Cancelled:
						// all well and good
						filterStartTimer.Start();
						break;
					default:
						break;
				}
				UpdateUI();
			}
		}

		/// <summary>
		/// Does nothing while the worker is busy. Otherwise it enters Started and refreshes the UI
		/// before the worker launches, which disables the combo box.
		/// </summary>
		void startFiltering() {
			if (!fillBackgroundWorker.IsBusy) {
				_state = SearchForAllStateMachineState.Started;
				UpdateUI();
				checkAddFilterComboItem(filterComboBox.Text);
				doStartFiltering();
			}
		}

		void doStartFiltering() {
			var filterInfo = new FilterInfo {FilterText = filterComboBox.Text.Trim()};

			// The grid is unbound while the worker builds and assigns a new _table.
			testCasesGridControl.DataSource = null;
			fillBackgroundWorker.RunWorkerAsync(filterInfo);
		}

		/// <summary>
		/// Inserts the trimmed text at the top of the history unless it is blank or already listed.
		/// For example, " login " is stored as "login".
		/// </summary>
		void checkAddFilterComboItem(string text) {
			if ((!String.IsNullOrEmpty(text)) &&
			    (text.Trim().Length > 0) &&
			    (!filterComboBox.Properties.Items.Contains(text.Trim()))) {
				filterComboBox.Properties.Items.Insert(0, text.Trim());
			}
		}

		/// <summary>
		/// Formats the total row count and the selected data row count into the resource string.
		/// </summary>
		void updateCountLabel() {
			countLabel.Text = String.Format(Resources.SR_TestSuitSelectFilterControl_refill_TestCases, testCasesGridView.RowCount,
							 testCasesGridView.GetSelectedDataRowCount());
		}

		void testCasesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			UpdateUI();
			updateCountLabel();
			notifySelectionChanged();
		}

		void testCasesGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
			UpdateUI();
			updateCountLabel();
			notifySelectionChanged();
		}

		void testCasesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
			UpdateUI();
			updateCountLabel();
			notifySelectionChanged();
		}

		void filterComboBox_KeyDown(object sender, KeyEventArgs e) {
		}

		/// <summary>
		/// Stopping first makes one pause in typing start exactly one fill.
		/// </summary>
		void filterStartTimer_Tick(object sender, EventArgs e) {
			filterStartTimer.Stop();
			startFiltering();
		}

		/// <summary>
		/// Clearing the text raises TextChanged, so after the timer interval the list is refilled
		/// with an empty filter.
		/// </summary>
		void filterComboBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
			if (e.Button.Index == 0) {
				filterComboBox.Text = String.Empty;
			}
		}
	}
}
