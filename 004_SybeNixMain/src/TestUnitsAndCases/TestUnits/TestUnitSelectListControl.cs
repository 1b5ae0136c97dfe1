using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using MoreLinq;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Logging;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Search.ForAll;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.AppHost;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace SybeNix.Main.TestUnitsAndCases.TestUnits
{
  using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

  public partial class TestUnitSelectListControl : ExtendedUserControlBase, ITestSuitSelectControl
  {
    // computed in the constructor: gap between count label and clear link
    private readonly int _initialDelta;

    // used to indicate to other functions that we don't want to 
    // execute trivial functions because we are currently filling
    // the control with data.
    private bool _ignoreSelectionChanged;

    // the current selected and checked test cases or test units.
    // It is begin hold in a collection because the selection should 
    // persist if the item is still there after another filtering is done.
    private readonly HashSet<TestCase> _selectedItemBag = new HashSet<TestCase>(new TestCaseEqualityComparer());
    private readonly GridCheckMarksSelection _selection = new GridCheckMarksSelection();

    // the table containing the test cases from the search result
    private DataTable _table;

    // the initial state need to initialize
    private bool _initialized;

    // indicates if the init list has been filled at least once
    private bool _listFilled;

    // the state of the machine that is uses to search for all items
    private SearchForAllStateMachineState _state = SearchForAllStateMachineState.NotStarted;

    /// <summary>
    /// Initializes a new instance of the <see cref="TestUnitSelectListControl"/> class.
    /// </summary>
    public TestUnitSelectListControl()
    {
      InitializeComponent();

      if (DesignMode) return;

      // This debounces typing. Each TextChanged restarts the timer, so a search starts only after
      // the system mouse-hover time passes with no further input.
      filterStartTimer.Interval = SystemInformation.MouseHoverTime;

      // This keeps the designer gap for repositionItems. For example, with clearLink.Left 120 and
      // countLabel.Right 110 the gap is 10, and if the label grows to end at 130 the link moves to
      // 140.
      _initialDelta = clearLink.Left - countLabel.Right;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ITree<TestUnitOrCaseOrVariantHolder> SelectedItems
    {
      get
      {
        if (DesignMode) return null;

        // An empty selection returns an empty tree, not null. Null is returned only in design
        // mode.
        if (_selectedItemBag.Count <= 0)
          return NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();

        // if we are running in 'tree selection' mode then we need to fill in all parents too
        if (keepTreeStructureCheckEdit.Checked)
        {
          TestCaseCollection ttp = new TestCaseCollection(_selectedItemBag, true);
          return TestUnitController.BuildTreeFromFlatTestCases(ttp.ToArray());
        }
        //
        // add all in a flat structure
        //
        ITree<TestUnitOrCaseOrVariantHolder> result = NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();

        // add the test unit of each case if there, once per unit, and make it that case's parent
        Dictionary<int, INode<TestUnitOrCaseOrVariantHolder>> parents = new Dictionary<int, INode<TestUnitOrCaseOrVariantHolder>>();

        // add all children
        _selectedItemBag.ForEach(testCase =>
        {
          TestUnitOrCaseOrVariantHolder testCaseHolder = new TestUnitOrCaseOrVariantHolder(testCase);
          if (!MustHaveParentTestSuitForTestCase)
            result.AddChild(testCaseHolder);
          else
          {
            if (!parents.ContainsKey(testCase.TestUnit.ID))
              parents[testCase.TestUnit.ID] = result.AddChild(new TestUnitOrCaseOrVariantHolder(testCase.TestUnit));
            parents[testCase.TestUnit.ID].AddChild(testCaseHolder);
          }
        });

        return result;
      }
    }

    [DefaultValue(false)]
    public bool MustHaveParentTestSuitForTestCase { get; set; }
    [DefaultValue(false)]
    public bool AutoInitialize { get; set; }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int CheckCount
    {
      get { return _selectedItemBag.Count; }
    }

    #region event SelectionChanged

    public event EventHandler SelectionChanged;

    /// <summary>
    /// Notifies the event handlers.
    /// </summary>
    private void notifySelectionChanged()
    {
      // Notification is suppressed while the control is being filled.
      if (_ignoreSelectionChanged) return;
      if (SelectionChanged != null)
        SelectionChanged(this, EventArgs.Empty);
    }

    #endregion

    #region control event handlers

    private void testSuitSelectFilterControl_VisibleChanged(object sender, EventArgs e)
    {
      // Initialization runs once, the first time the control becomes visible.
      if (DesignMode || !Visible || _initialized)
        return;


      _initialized = true;
      if (AutoInitialize)
      {
        // The flag covers only the synchronous start of the fill. The worker completes later on
        // the UI thread, after the flag has been reset.
        _ignoreSelectionChanged = true;
        ensureListFilled();
        _ignoreSelectionChanged = false;
      }
      UpdateUI();
    }

    public override void UpdateUI()
    {
      base.UpdateUI();

      // The state decides which inputs are live. Filling locks the filter box while the worker
      // runs, AllCanceled locks everything, and an unknown state throws.
      switch (_state)
      {
        case SearchForAllStateMachineState.NotStarted:
        case SearchForAllStateMachineState.Finished:
        case SearchForAllStateMachineState.FinishedOutput:
          filterComboBox.Enabled = true;
          fillProgressBar.Visible = false;
          keepTreeStructureCheckEdit.Visible = true;
          keepTreeStructureCheckEdit.Enabled = true;
          clearLink.Enabled = true;
          // Select All is enabled only while unchecked rows remain. With 5 rows and 3 checked it
          // is enabled; with 5 of 5 checked it is not.
          buttonSelectAll.Enabled = _selection != null && testCasesGridView.RowCount > 0 && _selection.SelectedCount < testCasesGridView.RowCount;
          buttonSelectNone.Enabled = _selection != null && _selection.SelectedCount > 0;
          break;
        case SearchForAllStateMachineState.Filling:
          filterComboBox.Enabled = false;
          fillProgressBar.Visible = true;
          keepTreeStructureCheckEdit.Visible = false;
          keepTreeStructureCheckEdit.Enabled = false;
          clearLink.Enabled = false;
          buttonSelectAll.Enabled = false;
          buttonSelectNone.Enabled = false;
          break;
        case SearchForAllStateMachineState.AllCanceled:
          filterComboBox.Enabled = false;
          fillProgressBar.Visible = false;
          keepTreeStructureCheckEdit.Visible = true;
          keepTreeStructureCheckEdit.Enabled = false;
          buttonSelectAll.Enabled = false;
          buttonSelectNone.Enabled = false;
          clearLink.Enabled = false;
          break;
        default:
          throw new ArgumentException(string.Format("Unknown state '{0}'.", _state));
      }

      (filterComboBox.Properties).Buttons[0].Visible = filterComboBox.Text.Trim().Length > 0;

      updateCountLabel();
    }


    #endregion

    #region custom event handlers

    /// <summary>
    /// Handles the Load event of the TestUnitSelectFilterControlNew control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void TestUnitSelectFilterControlNew_Load(object sender, EventArgs e)
    {

      if (DesignMode)
        return;

      _selection.SelectionChanged += selection_SelectionChanged;
      InitiallyFillLists();
      updateCountLabel();

      restoreHistory();
      // Closing is hooked only if the control already sits on a form. Otherwise history is never
      // saved from here.
      Form f = FindForm();
      if (f != null)
        f.Closing += form_Closing;

      UpdateUI();
    }

    private void selection_SelectionChanged(object sender, CheckMarkSelectionChangedEventArgs e)
    {
      // memorize selected test cases in selection bag
      _selection.GetSelectedRows().Cast<DataRowView>().ForEach(row =>
      {
        TestCase testCase = (TestCase)row["TestCase"];
        _selectedItemBag.Add(testCase);
      });

      // remove all un-selected test cases in selection bag
      e.RemovedRows.ForEach(rawRow =>
      {
        DataRowView drv = (DataRowView)rawRow;
        TestCase testCase = (TestCase)drv["TestCase"];
        // Cases leave the bag only when their row is explicitly unticked. Cases ticked under an
        // earlier filter and absent from the current result stay selected.
        _selectedItemBag.Remove(testCase);
      });
      // Handlers are notified after the bag is updated, so subscribers see the current selection.
      updateCountLabel();
      notifySelectionChanged();
      UpdateUI(); // buttons might change
    }

    private void form_Closing(object sender, CancelEventArgs e)
    {
      // Closing is refused while a fill is running or after a cancel. History is saved only in the
      // idle states.
      switch (_state)
      {
        case SearchForAllStateMachineState.FinishedOutput:
        case SearchForAllStateMachineState.Finished:
        case SearchForAllStateMachineState.NotStarted:
          saveHistory();
          break;
        default:
          e.Cancel = true;
          break;
      }
    }

    private void saveHistory()
    {
      // The grid layout is stored under "testCasesGridView", the key read back on completion.
      XtraGridState state = new XtraGridState(testCasesGridView);
      state.PersistsState("testCasesGridView");

      filterComboBox.SaveHistory();
      filterComboBox.SaveState();

      Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue(
        "keepTreeStructureCheckEdit.Checked", keepTreeStructureCheckEdit.Checked);
    }

    private void restoreHistory()
    {
      filterComboBox.LoadHistory();
      filterComboBox.RestoreState();

      // The current checkbox value serves as the default when nothing has been stored.
      keepTreeStructureCheckEdit.Checked = ConvertHelper.ToBoolean(
        Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue(
          "keepTreeStructureCheckEdit.Checked", keepTreeStructureCheckEdit.Checked));
    }

    /// <summary>
    /// Ensures to have the list filled with the initial data.
    /// </summary>
    private void ensureListFilled()
    {
      // Only the first call starts a fill. Later searches come from the filter timer.
      if (_listFilled) return;

      startFiltering();
      _listFilled = true;
    }

    private void filterComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    /// <summary>
    /// Handles the DoWork event of the fillBackgroundWorker control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
    private void fillBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // This runs on the worker thread. doFilter fills _table here, and the grid is bound to it
      // only in RunWorkerCompleted on the UI thread.
      var bw = (BackgroundWorker)sender;

      var filterInfo = (FilterInfo)e.Argument;

      try
      {
        doFilter(bw, filterInfo);
      }
      catch (OperationCanceledException)
      {
        // Only OperationCanceledException, which CheckThrowCancel throws, becomes a cancel. Any
        // other exception reaches RunWorkerCompleted as e.Error.
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Does the filter.- actually cal the data layer
    /// </summary>
    /// <param name="bw">The BackgroundWorker.</param>
    /// <param name="filterInfo">The filter info.</param>
    private void doFilter(BackgroundWorker bw, FilterInfo filterInfo)
    {
      // allow early cancelling
      bw.CheckThrowCancel();

      // Each run builds a fresh table, so rows from an earlier result never mix in.
      createTableStructure();

      // do filter
      Project project = MainHost.Current.CurrentProject;
      User currentUser = project.Settings.CurrentUser;
      // At most FilterInfo.MaxResultCount cases (100) are fetched before the rights and review
      // checks. The grid can therefore show fewer than 100 rows even when more cases match.
      TestCaseCollection tc = project.TestCaseManager.GetTestCasesDeepFlatByFilter(
        filterInfo.FilterText, FilterInfo.MaxResultCount);

      // allow early cancelling
      bw.CheckThrowCancel();

      // reviewing enabled
      bool filterOnlyReviewed = project.Settings.ReviewSettings.EnableReview && !project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems;
      var tester = new TestCaseTreeController(project, currentUser);
      int i = 0;
      // When review is enabled and unreviewed items are not allowed, only Reviewed cases are kept.
      // Cancellation is checked on every tenth case (i = 0, 10, 20, ...).
      foreach (TestCase tc1 in tc.ToList())
      {
        // check rights and review filtering
        if (tester.CanViewTestCase(tc1) &&
            (!filterOnlyReviewed || tc1.ReviewState == Runtime.Code.BusinessLogic.Reviews.ReviewItemState.Reviewed))
        {
          // ok, no more filtering, add to list:
          addToTable(tc1);
        }

        // ok, we can cancel
        if (i % 10 == 0)
          bw.CheckThrowCancel();

        i++;
      }
    }

    /// <summary>
    /// Creates the table structure.
    /// </summary>
    private void createTableStructure()
    {
      _table = new DataTable("test-cases");
      _table.Columns.Add("Title", typeof(string));
      _table.Columns.Add("Path", typeof(string));
      _table.Columns.Add("DateCreated", typeof(DateTime));
      _table.Columns.Add("UserCreated", typeof(string));
      _table.Columns.Add("DateModified", typeof(DateTime));
      _table.Columns.Add("UserModified", typeof(string));
      // The selection handlers and applySelectionBackToGrid read this column by the name
      // "TestCase", so renaming it breaks them.
      _table.Columns.Add("TestCase", typeof(object));

      var currentProject = MainHost.Current.CurrentProject;
      AttributeStyle s = currentProject.Settings.SettingsAttributeStyles.
        GetDefaultAttributeStyleFor(AttributeStyleFor.TestCaseProperty);
      if (s == null) return;
      // There is one column per displayable field, named by field.Name, and addToTable writes to
      // these same names. A field named like a fixed column makes Columns.Add throw
      // DuplicateNameException.
      foreach (AttributeStyleField field in s.ListDisplayableFields)
        _table.Columns.Add(field.Name, field.FieldInfo.NetType);
    }

    /// <summary>
    /// Adds to dataview.
    /// </summary>
    /// <param name="testCase">The test case.</param>
    private void addToTable(TestCase testCase)
    {
      DataRow row = _table.NewRow();

      row["Title"] = testCase.TitleIntelligent;
      row["Path"] = testCase.VisualParentPath;
      row["DateCreated"] = testCase.DateCreated;
      row["UserCreated"] = testCase.UserCreated.NameIntelli;
      row["DateModified"] = testCase.DateModified;
      row["UserModified"] = testCase.UserModified.NameIntelli;
      row["TestCase"] = testCase;
      var currentProject = MainHost.Current.CurrentProject;
      AttributeStyle s = currentProject.Settings.SettingsAttributeStyles.
        GetDefaultAttributeStyleFor(AttributeStyleFor.TestCaseProperty);
      if (s != null)
      {
        IAttributeAware attributeAware = testCase;
        foreach (AttributeStyleField field in s.ListDisplayableFields)
        {
          Attribute attr = attributeAware.GetAttribute(field);
          // Empty attributes are stored as DBNull so that the typed column accepts them.
          row[field.Name] = DBObjectBase.IsNullOrEmpty(attr) ? DBNull.Value : (object)attr.Value;
        }
      }

      _table.Rows.Add(row);
    }

    /// <summary>
    /// Handles the ProgressChanged event of the FillBackgroundWorker control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
    private void fillBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      UpdateUI();
    }

    /// <summary>
    /// Handles the completion of the data - sets the new data.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
    private void fillBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try
      {
        if (e.Error != null)
        {
          LogCentral.Current.LogError("Error during background filtering.", e.Error);
          throw new ApplicationException(Resources.SR_TestSuitSelectFilterControl_fillBackgroundWorkerRunWorkerCompleted_Filtering, e.Error);
        }
        testCasesGridControl.DataSource = _table;

        // Check marks are attached only after the data source is set, and the check column is
        // placed first.
        _selection.Attach(testCasesGridView);
        _selection.CheckMarkColumn.VisibleIndex = 0;

        // Attribute columns are added to the view only once per control, guarded by
        // _everAddedAttributeColumns. Later refills reuse them.
        addAttributeColumnsToDataView();

        //restore last state
        XtraGridState state = new XtraGridState(testCasesGridView);
        // The saved layout is restored after the attribute columns exist, so it can cover them. It
        // uses the same key that saveHistory writes.
        state.RestoreState("testCasesGridView");

        // Detach in doStartFiltering cleared all check marks, so the ticks are rebuilt here from
        // the bag.
        applySelectionBackToGrid();
      }
      finally
      {
        // This runs even when an error is rethrown or a field type is unknown, so the filter box
        // and buttons are always unlocked.
        _state = SearchForAllStateMachineState.FinishedOutput;

        UpdateUI();
      }
    }

    private void applySelectionBackToGrid()
    {
      //
      // WORKAROUND the selection code of x-tra grid is buggy if using RowHandle (problem after search)
      // We need to add all row datarowhandles to the selection object we have there.
      //
      _ignoreSelectionChanged = true;
      // The flag set just above keeps SelectionChanged subscribers quiet while AddRange raises
      // check-mark events. selection_SelectionChanged still runs and re-adds the matched cases to
      // the bag.
      if (_selectedItemBag.Count > 0)
      {
        // This holds DataRowView objects rather than row handles, as the workaround note above
        // describes.
        List<object> foundSelectedHandleQueue = new List<object>();
        for (int i = 0; i < testCasesGridView.DataRowCount; i++)
        {
          DataRowView dbr = (DataRowView)testCasesGridView.GetRow(i);
          TestCase testCase = (TestCase)dbr["TestCase"];
          if (testCase != null)
          {
            // Rows are matched to the bag by ID. This is a linear scan of the bag for every grid
            // row, so the cost is bag size times row count, and the row count is at most
            // FilterInfo.MaxResultCount.
            if (_selectedItemBag.Any(tc => tc.ID == testCase.ID))
              foundSelectedHandleQueue.Add(dbr);
          }
        }

        _selection.AddRange(testCasesGridView, foundSelectedHandleQueue.ToArray());
      }
      _ignoreSelectionChanged = false;
    }

    private bool _everAddedAttributeColumns;

    /// <summary>
    /// Adds all attribute columnsget each attribute style
    /// </summary>
    private void addAttributeColumnsToDataView()
    {
      if (_everAddedAttributeColumns)
        return;

      _everAddedAttributeColumns = true;
      AttributeStyle style = MainHost.Current.CurrentProject.Settings.SettingsAttributeStyles.
        GetDefaultAttributeStyleFor(AttributeStyleFor.TestCaseProperty);
      if (style == null) return;

      foreach (AttributeStyleField f in style.ListDisplayableFields)
      {
        switch (f.FieldType)
        {
          case AttributeStyleFieldType.Date:
            addDateAttributeToDataView(f);
            break;
          case AttributeStyleFieldType.Logical:
            addCheckAttributeToDataView(f);
            break;
          case AttributeStyleFieldType.Memo:
          case AttributeStyleFieldType.PlainText:
          case AttributeStyleFieldType.TelephoneNumber:
          case AttributeStyleFieldType.List:
          case AttributeStyleFieldType.Combo:
          case AttributeStyleFieldType.TextRtf:
          case AttributeStyleFieldType.EmailAddress:
            addStringAttributeToDataView(f);
            break;
          case AttributeStyleFieldType.EditableHyperLink:
            addEditableHyperLinkAttributeToDataView(f);
            break;
          case AttributeStyleFieldType.Html:
            addHtmlAttributeToDataView(f);
            break;
          case AttributeStyleFieldType.Int:
            addIntegerAttributeToDataView(f);
            break;
          case AttributeStyleFieldType.ReadOnlyHyperLink:
            break;
            // ignore:
          case AttributeStyleFieldType.AttributeLink:
            break;
          default:
            // An unknown field type throws here and aborts the rest of the completion handler.
            throw new ArgumentOutOfRangeException(f.FieldType.ToString());
        }
      }
    }

    /// <summary>
    /// Adds the date attribute to data view.
    /// </summary>
    /// <param name="field">The field.</param>
    private void addDateAttributeToDataView(AttributeStyleField field)
    {
      // GUID names keep each repository item distinct within the grid.
      RepositoryItemDateEdit edit = new RepositoryItemDateEdit { Name = Guid.NewGuid().ToString() };

      testCasesGridControl.RepositoryItems.Add(edit);

      GridColumn column = testCasesGridView.Columns.Add();
      column.VisibleIndex = Int32.MaxValue;
      column.FieldName = field.Name;
      column.Caption = field.Name;
      column.Width = 90;
      column.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
      column.Visible = true;
      column.OptionsColumn.FixedWidth = true;
      column.OptionsColumn.AllowEdit = false;
      column.ColumnEdit = edit;
      // This places the new column after all existing columns.
      column.VisibleIndex = testCasesGridView.Columns.Count - 1;
    }

    /// <summary>
    /// Adds the boolean attribute to data view.
    /// </summary>
    /// <param name="field">The field.</param>
    private void addCheckAttributeToDataView(AttributeStyleField field)
    {
      RepositoryItemCheckEdit edit = new RepositoryItemCheckEdit { Name = Guid.NewGuid().ToString() };

      testCasesGridControl.RepositoryItems.Add(edit);
      edit.AllowGrayed = false;

      GridColumn column = testCasesGridView.Columns.Add();
      column.FieldName = field.Name;
      column.Caption = field.Name;
      // The width has a floor of 28. A default of 20 becomes 28, while 60 stays 60.
      column.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
      column.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
      column.Visible = true;
      column.OptionsColumn.AllowEdit = false;
      column.ColumnEdit = edit;
      column.VisibleIndex = testCasesGridView.Columns.Count - 1;
    }

    /// <summary>
    /// Adds the editable hyper link attribute to data view.
    /// </summary>
    /// <param name="field">The field.</param>
    private void addEditableHyperLinkAttributeToDataView(AttributeStyleField field)
    {
      RepositoryItemHyperLinkEdit edit = new RepositoryItemHyperLinkEdit { Name = Guid.NewGuid().ToString() };

      testCasesGridControl.RepositoryItems.Add(edit);
      // Handled suppresses the editor's own navigation, so the link opens only through
      // ShellExecute.
      edit.OpenLink += (sender, e) =>
      {
        string url = CheckMakeUrl(e.EditValue as string);
        if (!String.IsNullOrEmpty(url))
          MainHost.Current.ShellExecute(url);
        e.Handled = true;
      };

      // The editor is read-only while the column allows editing, so clicks reach the link without
      // changing the value. SingleClick opens it on the first click.
      edit.ReadOnly = true;
      edit.SingleClick = true;

      GridColumn column = testCasesGridView.Columns.Add();
      column.FieldName = field.Name;
      column.Caption = field.Name;
      column.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
      column.UnboundType = DevExpress.Data.UnboundColumnType.String;
      column.Visible = true;
      column.OptionsColumn.AllowEdit = true;
      column.ColumnEdit = edit;
      column.VisibleIndex = testCasesGridView.Columns.Count - 1;
    }

    /// <summary>
    /// Checks the make URL.
    /// </summary>
    /// <param name="text">The text.</param>
    /// <returns></returns>
    internal static string CheckMakeUrl(string text)
    {
      if (String.IsNullOrEmpty(text) || text.Trim().Length <= 0)
        return null;

      text = text.Trim(); // still trim

      if (text.StartsWithNoCase("http://") || text.StartsWithNoCase("https://"))
        return text; // no work

      if (text.StartsWithNoCase("www."))
        return "http://" + text; //add only http


      return "http://" + text; // add http
    }

    /// <summary>
    /// Adds the integer attribute to data view.
    /// </summary>
    /// <param name="field">The field.</param>
    private void addIntegerAttributeToDataView(AttributeStyleField field)
    {
      RepositoryItemSpinEdit edit = new RepositoryItemSpinEdit { Name = Guid.NewGuid().ToString() };

      testCasesGridControl.RepositoryItems.Add(edit);

      GridColumn column = testCasesGridView.Columns.Add();
      column.FieldName = field.Name;
      column.Caption = field.Name;
      column.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
      column.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
      column.Visible = true;
      column.OptionsColumn.AllowEdit = false;
      column.ColumnEdit = edit;
      column.VisibleIndex = testCasesGridView.Columns.Count - 1;
    }

    /// <summary>
    /// Adds the HTML attribute to data view.
    /// </summary>
    /// <param name="field">The field.</param>
    private void addHtmlAttributeToDataView(AttributeStyleField field)
    {
      // HTML values are shown as plain text columns.
      addStringAttributeToDataView(field);
    }

    /// <summary>
    /// Adds the String attribute to data view.
    /// </summary>
    /// <param name="field">The field.</param>
    private void addStringAttributeToDataView(AttributeStyleField field)
    {
      RepositoryItemTextEdit edit = new RepositoryItemTextEdit { Name = Guid.NewGuid().ToString() };

      testCasesGridControl.RepositoryItems.Add(edit);

      GridColumn column = testCasesGridView.Columns.Add();
      column.Visible = true;
      column.ColumnEdit = edit;
      column.UnboundType = DevExpress.Data.UnboundColumnType.String;
      column.Width = 75;
      column.Caption = field.Name;
      column.FieldName = field.Name;
      column.OptionsColumn.AllowEdit = false;
      column.ColumnEdit = edit;
      column.VisibleIndex = testCasesGridView.Columns.Count - 1;
    }

    #endregion

    #region some other event handling

    private void historyComboBox1_TextChanged(object sender, EventArgs e)
    {
      if (_ignoreSelectionChanged) return;
      // The timer restarts only in idle states, so text typed during a fill does not queue a
      // search.
      filterStartTimer.Stop();
      switch (_state)
      {
        case SearchForAllStateMachineState.NotStarted:
        case SearchForAllStateMachineState.Finished:
        case SearchForAllStateMachineState.FinishedOutput:
          // start filtering!
          filterStartTimer.Start();
          break;
      }
      UpdateUI();
    }

    /// <summary>
    /// Start the filtering, get data in a queue 
    /// </summary>
    private void startFiltering()
    {
      // A request made while the worker is busy is dropped, not queued.
      if (fillBackgroundWorker.IsBusy) return;
      _state = SearchForAllStateMachineState.Filling;
      UpdateUI();

      // The typed text goes into the history list before the search starts.
      checkAddFilterComboItem(filterComboBox.Text);
      doStartFiltering();
    }

    /// <summary>
    /// Actually enqueues the search query
    /// </summary>
    private void doStartFiltering()
    {
      // The worker receives the trimmed text in FilterInfo and never reads the combo box itself.
      var filterInfo = new FilterInfo { FilterText = filterComboBox.Text.Trim() };

      // set this global, so that everytime datasource changes the check marks are reset, only here 
      // we don't want to have that often :)
      _selection.Detach();

      // disable the source - this is more for the designer
      testCasesGridControl.DataSource = null;

      fillBackgroundWorker.RunWorkerAsync(filterInfo);
    }

    /// <summary>
    /// Checks the add filter combo item, so that progressive searches
    /// e.g. 'al gr' -> 'al' -> 'all' -> 'all ' -> 'all g' ...
    /// are put into the combo list
    /// </summary>
    /// <param name="text">The text.</param>
    private void checkAddFilterComboItem(string text)
    {
      if (string.IsNullOrEmpty(text) || text.Trim().Length <= 0)
        return;

      // Duplicates are detected on the trimmed text. New entries go to the top of the list.
      if (filterComboBox.Properties.Items.Contains(text.Trim()))
        return;

      // hm, add
      filterComboBox.Properties.Items.Insert(0, text.Trim());
    }
    #endregion

    #region refill, selection helper functions

    private void updateCountLabel()
    {
      countLabel.Text = string.Format(
        Resources.SR_TestSuitSelectFilterControl_refill_TestCases, _selectedItemBag.Count);
      // The clear link is shown only while something is selected. Its VisibleChanged event
      // triggers repositionItems.
      clearLink.Visible = _selectedItemBag.Count > 0;
    }

    private void buttonSelectAll_Click(object sender, EventArgs e)
    {
      // The bag is updated through selection_SelectionChanged, not here.
      _selection.SelectAll(testCasesGridView);
      UpdateUI();        // update check count label
      updateCountLabel();
    }

    private void buttonSelectNone_Click(object sender, EventArgs e)
    {
      _selection.ClearSelection(testCasesGridView);
      UpdateUI();        // update check count label
      updateCountLabel();
    }

    #endregion

    #region x-tra grid event handling

    /// <summary>
    /// Handles the SelectionChanged event of the testCasesGridView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExpress.Data.SelectionChangedEventArgs"/> instance containing the event data.</param>
    private void testCasesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      UpdateUI();        // update check count label
      updateCountLabel();
    }

    private void testCasesGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
    {
      UpdateUI();        // update check count label
      updateCountLabel();
    }

    private void testCasesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      UpdateUI();        // update check count label
      updateCountLabel();
    }
    #endregion

    #region filter timer

    /// <summary>
    /// Handles the Tick event of the filterStartTimer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void filterStartTimer_Tick(object sender, EventArgs e)
    {
      filterStartTimer.Stop();
      startFiltering();
    }
    #endregion

    #region Control EventHandling

    private void filterComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Button 0 is the clear button, shown only for non-blank text. Emptying the text raises
      // TextChanged and starts a new search after the delay.
      if (e.Button.Index == 0)
      {
        filterComboBox.Text = string.Empty;
      }
    }

    private void countLabel_SizeChanged(object sender, EventArgs e)
    {
      repositionItems();
    }

    /// <summary>
    /// Repositions the items.
    /// </summary>
    private void repositionItems()
    {
      // When the clear link is hidden, the checkbox takes its place.
      clearLink.Left = countLabel.Right + _initialDelta;
      if (clearLink.Visible)
        keepTreeStructureCheckEdit.Left = clearLink.Right + _initialDelta;
      else
        keepTreeStructureCheckEdit.Left = clearLink.Left;
    }

    private void clearLink_OpenLink(object sender, OpenLinkEventArgs e)
    {
      e.Handled = true;
      // The bag is cleared first, so cases ticked under earlier filters are dropped as well, not
      // just the visible rows.
      _selectedItemBag.Clear();
      _selection.ClearSelection(testCasesGridView);
      updateCountLabel();
    }

    private void clearLink_VisibleChanged(object sender, EventArgs e)
    {
      repositionItems();
    }

    #endregion

    /// <summary>
    /// The arguments passed to the background filtering.
    /// </summary>
    private class FilterInfo
    {
      /// <summary>
      /// This is the most cases requested from the data layer per search.
      /// </summary>
      public const int MaxResultCount = 100;

      public string FilterText { get; set; }
    }
  }
}
