/*
 * Lets the user build a filter over the report's filterable columns and stores it as a
 * JSON-wrapped filter string. InitiallyFillLists loads the columns flagged for filtering into the
 * filter editor as adapter columns, and FillItemToControls restores the saved filter string onto
 * them. FillControlsToItem writes the current filter string both into the parameter dictionary
 * given to Initialize and into persisted storage under one key. Each filter editor event calls
 * PerformUpdateUI, which this control passes on to its containing form.
 */
using DevExpress.XtraEditors.Filtering;
using ExtendedControlsLibrary.Skinning.CustomFilterControl;
using MoreLinq;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;

public partial class TestRun_Standard_ReportConfigurationFilteringControl : ExtendedControlsLibrary.General.Base.DevExpressXtraUserControlBase
{
    private ReportBase _report;
    private Project _project;
    private User _user;
    private IDictionary<string, string> _parameters;

    public TestRun_Standard_ReportConfigurationFilteringControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Must run before FillControlsToItem, because that method writes into the dictionary stored
    /// here.
    /// </summary>
    public void Initialize(ReportBase report, Project project, User user, IDictionary<string, string> parameters)
    {
        _report = report;
        _project = project;
        _user = user;
        _parameters = parameters;
    }

    public bool CanStore()
    {
        return true;
    }

    /// <summary>
    /// Passes the update to the hosting form when it is a DevExpressXtraFormBase, so the form can
    /// refresh after filter edits.
    /// </summary>
    public override void DoUpdateUI(ExtendedControlsLibrary.General.UIUpdating.UpdateUIInformation information)
    {
        base.DoUpdateUI(information);
        (FindForm() as ExtendedControlsLibrary.General.Base.DevExpressXtraFormBase)?.PerformUpdateUI();
    }

    public override void InitiallyFillLists()
    {
        base.InitiallyFillLists();

        // Only columns whose SuitableFor flags include Filter are offered in the editor.
        var allColumns = TestRun_Standard_Report.GetColumnsToConfigure()
            .Where(c => c.SuitableFor.HasFlag(TestRun_Standard_Report.SuitableFor.Filter));

        // Clearing first keeps repeated calls from adding each column twice.
        filterControl.FilterColumns.Clear();
        allColumns.ForEach(c => filterControl.FilterColumns.Add(new MyFilterColumn(c)));
    }

    public override void FillItemToControls()
    {
        base.FillItemToControls();

        var cfgString = Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigFilter) as string;

        if (SybeNix.RuntimeBase.Code.Sys.JsonHelper.IsValidJson(cfgString))
        {
            var c = Newtonsoft.Json.JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigFilter>(cfgString ?? string.Empty);
            // A null config or an empty saved string leaves the editor's current filter in place
            // instead of clearing it.
            if (c != null && !string.IsNullOrEmpty(c.FilterString))
            {
                filterControl.FilterString = c.FilterString;
            }
        }
    }

    /// <summary>
    /// Counts only direct children of the root node, so a nested group counts as one entry however
    /// many conditions it holds.
    /// </summary>
    public int GetSelectedCount()
    {
        return filterControl.Model.RootNode.SubNodes.Count;
    }

    public override void FillControlsToItem()
    {
        base.FillControlsToItem();

        // The current string is stored even when empty, so a cleared filter is saved as empty.
        var storeConfig = new TestRun_Standard_ReportFormConfigFilter
        {
            FilterString = filterControl.FilterString,
        };

        var storeString = Newtonsoft.Json.JsonConvert.SerializeObject(storeConfig);
        // The same JSON goes into the caller's parameters for this run and into persisted storage
        // for the next FillItemToControls.
        _parameters[TestRun_Standard_ReportKnownDicKeys.FormConfigFilter] = storeString;
        Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue(TestRun_Standard_ReportKnownDicKeys.FormConfigFilter, storeString);
    }

    private void filterControl_InitNode(object sender, InitNodeEventArgs e)
    {
        PerformUpdateUI();
    }

    private void filterControl_ActiveEditorValidating(object sender, DevExpress.XtraEditors.FilterActiveEditorValidatingEventArgs e)
    {
        PerformUpdateUI();
    }

    private void filterControl_VisibleChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    private void filterControl_FilterStringChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    private void filterControl_FilterChanged(object sender, DevExpress.XtraEditors.FilterChangedEventArgs e)
    {
        PerformUpdateUI();
    }

    /// <summary>
    /// Presents a report ColumnInfo to the filter editor, taking caption, field name and type from
    /// it.
    /// </summary>
    private sealed class MyFilterColumn : FilterColumn
    {
        private TestRun_Standard_Report.ColumnInfo cu;

        public MyFilterColumn(TestRun_Standard_Report.ColumnInfo info)
        {
            cu = info;
        }

        public override string ColumnCaption
        {
            get
            {
                return cu.ColumnTitle;
            }
        }

        public override string FieldName
        {
            get
            {
                // The field name is the column name, so saved filter strings refer to columns by
                // name and only match columns present after InitiallyFillLists.
                return cu.ColumnName;
            }
        }

        public override Type ColumnType
        {
            get
            {
                return cu.ColumnType;
            }
        }

        /// <summary>
        /// No custom editor is supplied for this column.
        /// </summary>
        public override DevExpress.XtraEditors.Repository.RepositoryItem ColumnEditor
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// No icon is supplied for the column.
        /// </summary>
        public override System.Drawing.Image Image
        {
            get
            {
                return null;
            }
        }
    }
}
