  /*
   * Lets the user build a filter over the test-run report columns flagged Filter and keeps it as a
   * filter string wrapped in JSON. InitiallyFillLists wraps each such column in MyFilterColumn and
   * registers it with the filter control. FillItemToControls restores a persisted non-empty filter
   * string. FillControlsToItem serializes the current string under one key, into the parameters
   * dictionary and into the persisted store. Each change event of the filter control requests a UI
   * update, and DoUpdateUI passes it on to the hosting form.
   */
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Filtering;
  using DevExpress.XtraEditors.Repository;
  using ExtendedControlsLibrary.General.Base;
  using ExtendedControlsLibrary.General.UIUpdating;
  using MoreLinq;
  using Newtonsoft.Json;
  using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
  using SybeNix.RuntimeBase.Code.Sys;
  using SybeNix.Runtime.Code.BusinessLogic.Projects;
  using SybeNix.BuiltInReportsLibrary.Reports.Base;
  using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
  using Ralvenor.VoyagerLibrary.Tools.Storage;

  namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard;

  public partial class TestPlan_Standard_ReportConfigurationFilteringControl : DevExpressXtraUserControlBase
  {
    public TestPlan_Standard_ReportConfigurationFilteringControl()
    {
      InitializeComponent();
    }
    private ReportBase _report;
    private Project _project;
    private User _user;
    /// <summary>
    /// Only the reference is kept, so the write in FillControlsToItem reaches the caller;
    /// Initialize must run before that method, or indexing a null dictionary throws.
    /// </summary>
    private IDictionary<string, string> _parameters;

    public void Initialize( ReportBase report, Project project, User user, IDictionary<string, string> parameters )
    {
      _report = report;
      _project = project;
      _user = user;
      _parameters = parameters;
    }

    public bool CanStore()
    {
      // Any filter, including an empty one, is accepted.
      return true;
    }

    public override void DoUpdateUI( UpdateUIInformation information )
    {
      base.DoUpdateUI( information );

      DevExpressXtraFormBase form = this.FindForm() as DevExpressXtraFormBase;
      // When the control is not on a DevExpressXtraFormBase, the cast yields null and no form
      // update happens.
      form?.PerformUpdateUI();
    }

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // Only columns whose flags include Filter become filterable; the column-select control uses
      // the Visible flag on the same list instead.
      IEnumerable<TestRun_Standard_Report.ColumnInfo> columnInfosToConfigure = TestRun_Standard_Report.GetColumnsToConfigure().Where( c => c.SuitableFor.HasFlag( TestRun_Standard_Report.SuitableFor.Filter ) );

      // Clearing first keeps a repeated call from registering every column twice.
      filterControl.FilterColumns.Clear();
      columnInfosToConfigure.ForEach( c => filterControl.FilterColumns.Add( new MyFilterColumn( c ) ) );
    }


    public override void FillItemToControls()
    {
      base.FillItemToControls();

      string formConfigFilterJson = PersistanceHelper.RestoreValue( TestPlan_Standard_ReportKnownDicKeys.FormConfigFilter ) as string;
      // An invalid or missing stored value leaves the control's current filter untouched.
      if( JsonHelper.IsValidJson( formConfigFilterJson ) )
      {
        TestPlan_Standard_ReportFormConfigFilter strconfigFilter = JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigFilter>( formConfigFilterJson ?? string.Empty );
        // An empty stored string is not applied, so the filter the control already holds stays in
        // place.
        if( strconfigFilter != null && !string.IsNullOrEmpty( strconfigFilter.FilterString ) )
        {
          filterControl.FilterString = strconfigFilter.FilterString;
        }
      }
    }

    public int GetSelectedCount()
    {
      // Counts only the root's direct children. Conditions a and b plus a group (c OR d) count as
      // 3, since the group is one node.
      return filterControl.Model.RootNode.SubNodes.Count;
    }

    public override void FillControlsToItem()
    {
      base.FillControlsToItem();

      // The current string is saved even when empty; on reload FillItemToControls skips an empty
      // string rather than applying it.
      string formConfigFilterJson = JsonConvert.SerializeObject( new TestPlan_Standard_ReportFormConfigFilter
      {
        FilterString = filterControl.FilterString
      } );

      _parameters[TestPlan_Standard_ReportKnownDicKeys.FormConfigFilter] = formConfigFilterJson;
      PersistanceHelper.SaveValue( TestPlan_Standard_ReportKnownDicKeys.FormConfigFilter, formConfigFilterJson );
    }

    #region MyFilterColumn class

    /// <summary>
    /// Adapts a ColumnInfo for the filter control. The title becomes the caption, the column name
    /// becomes the field name used in the filter string, and the type comes from the info. No
    /// custom editor or image is supplied.
    /// </summary>
    private sealed class MyFilterColumn : FilterColumn
    {
      public MyFilterColumn( TestRun_Standard_Report.ColumnInfo info )
      {
        cInfo = info;
      }

      public override string ColumnCaption => cInfo.ColumnTitle;
      public override string FieldName => cInfo.ColumnName;
      public override System.Type ColumnType => cInfo.ColumnType;
      public override RepositoryItem ColumnEditor => null;
      public override Image Image => null;

      private readonly TestRun_Standard_Report.ColumnInfo cInfo;
    }

    #endregion

    /// <summary>
    /// Each of the five filter control events below makes the same UI update request, whichever way
    /// the filter was changed.
    /// </summary>
    private void filterControl_InitNode( object sender, InitNodeEventArgs e )
    {
      this.PerformUpdateUI();
    }

    private void filterControl_ActiveEditorValidating( object sender, FilterActiveEditorValidatingEventArgs e )
    {
      this.PerformUpdateUI();
    }

    private void filterControl_VisibleChanged( object sender, System.EventArgs e )
    {
      this.PerformUpdateUI();
    }

    private void filterControl_FilterStringChanged( object sender, System.EventArgs e )
    {
      this.PerformUpdateUI();
    }

    private void filterControl_FilterChanged( object sender, FilterChangedEventArgs e )
    {
      this.PerformUpdateUI();
    }
  }
