  /*
   * Lets the user choose which test-run report columns appear in the test plan report and whether
   * rows with no values are hidden, and keeps that choice as JSON. InitiallyFillLists puts every
   * column flagged Visible into the checked list, all checked. FillItemToControls then replaces
   * those checks and the hide-rows box with the persisted JSON when it is valid.
   * FillControlsToItem writes the current state back under one key, both into the parameters
   * dictionary and into the persisted store. Initialize must run before FillControlsToItem,
   * because that method indexes _parameters.
   */
  using System.Collections.Generic;
  using System.Linq;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using ExtendedControlsLibrary.General.Base;
  using ExtendedControlsLibrary.General.UIUpdating;
  using MoreLinq.Extensions;
  using Newtonsoft.Json;
  using SybeNix.BuiltInReportsLibrary.Reports.Base;
  using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
  using SybeNix.RuntimeBase.Code.Sys;
  using SybeNix.Runtime.Code.BusinessLogic.Projects;
  using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
  using Ralvenor.VoyagerLibrary.Tools.Storage;

  namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard;

  public partial class TestPlan_Standard_ReportConfigurationColumnSelectControl : DevExpressXtraUserControlBase
  {
    public TestPlan_Standard_ReportConfigurationColumnSelectControl()
    {
      InitializeComponent();
    }
    private ReportBase _report;
    private Project _project;
    private User _user;
    /// <summary>
    /// Only the reference is kept, so FillControlsToItem's write is visible to whoever passed this
    /// dictionary in.
    /// </summary>
    private IDictionary<string, string> _parameters;

    public void Initialize( ReportBase report, Project project, User user, IDictionary<string, string> parameters )
    {
      _report = report;
      _project = project;
      _user = user;
      _parameters = parameters;
    }

    public override void DoUpdateUI( UpdateUIInformation information )
    {
      base.DoUpdateUI( information );

      // Passes the update on to the hosting form so it can refresh as well. If the control is not
      // hosted on a DevExpressXtraFormBase, the cast yields null and nothing is forwarded.
      DevExpressXtraFormBase form = this.FindForm() as DevExpressXtraFormBase;
      form?.PerformUpdateUI();
    }

    public bool CanStore()
    {
      // Any selection is accepted, including one with no columns checked.
      return true;
    }


    public int GetSelectedCount()
    {
      return detailColumnsCheckListBox.CheckedItemsCount;
    }


    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // Only columns whose flags include Visible are offered. HasFlag still matches columns that
      // also carry other flags.
      IEnumerable<TestRun_Standard_Report.ColumnInfo> columnInfosToConfigure = TestRun_Standard_Report.GetColumnsToConfigure().Where( c => c.SuitableFor.HasFlag( TestRun_Standard_Report.SuitableFor.Visible ) );

      // Clearing first keeps a repeated call from adding every column twice.
      detailColumnsCheckListBox.Items.Clear();
      foreach( TestRun_Standard_Report.ColumnInfo column in columnInfosToConfigure )
      {
        // Each item starts checked, so when no valid stored JSON exists, every offered column
        // stays selected.
        detailColumnsCheckListBox.Items.Add( new MyCheckedListBoxItemModel
        {
          ColumnName = column.ColumnName,
          ColumnTitle = column.ColumnTitle
        }, true );
      }
    }

    public override void FillItemToControls()
    {
      base.FillItemToControls();

      string formConfigDetailColumnsJson = PersistanceHelper.RestoreValue( TestPlan_Standard_ReportKnownDicKeys.FormConfigDetailColumns ) as string;
      // When the stored value is not valid JSON, the checks from InitiallyFillLists and the
      // current hide-rows state are left as they are.
      if( JsonHelper.IsValidJson( formConfigDetailColumnsJson ) )
      {
        TestPlan_Standard_ReportFormConfigDetailColumns formConfigDetailColumns = JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigDetailColumns>( formConfigDetailColumnsJson ?? string.Empty );
        // This relies on InitiallyFillLists having filled the list already; on an empty list the
        // loop sets nothing.
        foreach( KeyValuePair<int, CheckedListBoxItem> indexed in IndexExtension.Index( detailColumnsCheckListBox.Items ) )
        {
          MyCheckedListBoxItemModel itemModel = ( MyCheckedListBoxItemModel )indexed.Value.Value;
          // An item is checked only if its ColumnName is in the stored list. For example, stored
          // ["A","C"] against items A, B, C checks A and C and unchecks B. A null list or null
          // object unchecks every item, and stored names with no matching item are ignored.
          detailColumnsCheckListBox.SetItemChecked( indexed.Key, formConfigDetailColumns?.DetailColumnsToShowInReport != null && formConfigDetailColumns.DetailColumnsToShowInReport.Any( i => i == itemModel.ColumnName ) );
        }

        // A null deserialized object leaves the box unchecked.
        hideEmptyRowsCheckBox.Checked = formConfigDetailColumns?.HideRowsWithNoValues ?? false;
      }
    }


    public override void FillControlsToItem()
    {
      base.FillControlsToItem();

      TestPlan_Standard_ReportFormConfigDetailColumns formConfigDetailColumns = new TestPlan_Standard_ReportFormConfigDetailColumns
      {
        DetailColumnsToShowInReport = new List<string>()
      };

      foreach( object checkedItem in detailColumnsCheckListBox.CheckedItems )
      {
        // Each entry's Value holds the model. ColumnName, not the title, is stored, matching the
        // comparison FillItemToControls makes on reload.
        MyCheckedListBoxItemModel item = ( MyCheckedListBoxItemModel )( ( CheckedListBoxItem )checkedItem ).Value;
        formConfigDetailColumns.DetailColumnsToShowInReport.Add( item.ColumnName );
      }

      formConfigDetailColumns.HideRowsWithNoValues = hideEmptyRowsCheckBox.Checked;

      string formConfigDetailColumnsJson = JsonConvert.SerializeObject( formConfigDetailColumns );
      // The same JSON goes to the caller's parameters and to persistence, so the next
      // FillItemToControls restores exactly this state.
      _parameters[TestPlan_Standard_ReportKnownDicKeys.FormConfigDetailColumns] = formConfigDetailColumnsJson;
      PersistanceHelper.SaveValue( TestPlan_Standard_ReportKnownDicKeys.FormConfigDetailColumns, formConfigDetailColumnsJson );
    }


    /// <summary>
    /// Both list events request a UI update, so a change in the checks reaches DoUpdateUI's
    /// forwarding.
    /// </summary>
    private void detailColumnsCheckListBox_SelectedValueChanged( object sender, System.EventArgs e )
    {
      this.PerformUpdateUI();
    }

    private void detailColumnsCheckListBox_ItemCheck( object sender, ItemCheckEventArgs e )
    {
      this.PerformUpdateUI();
    }

    /// <summary>
    /// Pairs the stored column key with its display title. ToString falls back to the name when the
    /// title is null or empty: title "" with name "X" gives "X".
    /// </summary>
    private sealed class MyCheckedListBoxItemModel
    {
      public string ColumnName { get; set; }
      public string ColumnTitle { get; set; }

      public override string ToString()
      {
        return !string.IsNullOrEmpty( ColumnTitle ) ? ColumnTitle : ColumnName;
      }
    }
  }
