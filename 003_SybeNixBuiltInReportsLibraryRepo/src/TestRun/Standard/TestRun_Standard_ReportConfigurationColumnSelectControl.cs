/*
 * Lets the user pick which report columns to show and whether to hide rows that have no values,
 * and stores that choice as JSON. InitiallyFillLists builds one list item per configurable column,
 * all checked, and FillItemToControls then overlays the saved choice. FillControlsToItem turns the
 * current check states back into JSON, writes it into the parameter dictionary passed to
 * Initialize and saves it under the same key. Check changes call PerformUpdateUI, which this
 * control forwards to its containing form.
 */
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomListBox;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;

public partial class TestRun_Standard_ReportConfigurationColumnSelectControl : ExtendedControlsLibrary.General.Base.DevExpressXtraUserControlBase
{
    /// <summary>
    /// Set only by Initialize; of these fields, only _parameters is read here, by
    /// FillControlsToItem.
    /// </summary>
    private ReportBase _report;
    private Project _project;
    private User _user;
    private IDictionary<string, string> _parameters;

    public TestRun_Standard_ReportConfigurationColumnSelectControl()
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

    /// <summary>
    /// Forwards the update to the hosting form when it is a DevExpressXtraFormBase, so form-level
    /// state can react to check changes.
    /// </summary>
    public override void DoUpdateUI(ExtendedControlsLibrary.General.UIUpdating.UpdateUIInformation information)
    {
        base.DoUpdateUI(information);
        (FindForm() as ExtendedControlsLibrary.General.Base.DevExpressXtraFormBase)?.PerformUpdateUI();
    }

    public bool CanStore()
    {
        return true;
    }

    /// <summary>
    /// Counts only boxes that are actually checked, even though required columns are always stored.
    /// </summary>
    public int GetSelectedCount()
    {
        return detailColumnsCheckListBox.CheckedItemsCount;
    }

    /// <summary>
    /// Clears the list first, so calling this again does not add duplicate items.
    /// </summary>
    public override void InitiallyFillLists()
    {
        base.InitiallyFillLists();

        var allColumns = TestRun_Standard_Report.GetColumnsToConfigure();

        detailColumnsCheckListBox.Items.Clear();
        foreach (var c in allColumns)
        {
            detailColumnsCheckListBox.Items.Add(new MyCheckedListBoxItemModel
            {
                ColumnName = c.ColumnName,
                ColumnTitle = c.ColumnTitle,
                IsRequired = c.IsRequired
            }, isChecked: true);
        }
    }

    public override void FillItemToControls()
    {
        base.FillItemToControls();

        // When the stored value is missing or not valid JSON, the block below is skipped and the
        // current check states and checkbox are left as they are.
        var cfgString = Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigDetailColumns) as string;

        if (SybeNix.RuntimeBase.Code.Sys.JsonHelper.IsValidJson(cfgString))
        {
            var c = Newtonsoft.Json.JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigDetailColumns>(cfgString ?? string.Empty);
            foreach (var i in MoreLinq.Extensions.IndexExtension.Index((IEnumerable<DevExpress.XtraEditors.Controls.CheckedListBoxItem>)detailColumnsCheckListBox.Items))
            {
                var listBoxItem = (MyCheckedListBoxItemModel)i.Value.Value;
                // A required column is always checked, whatever the saved list says; any other
                // column is checked only if its name appears in the saved list.
                detailColumnsCheckListBox.SetItemChecked(i.Key, listBoxItem.IsRequired || (c?.DetailColumnsToShowInReport?.Any(i => i == listBoxItem.ColumnName) == true));
            }

            // A null config leaves the hide-empty-rows box unchecked.
            this.hideEmptyRowsCheckBox.Checked = c?.HideRowsWithNoValues ?? false;
        }
    }

    public override void FillControlsToItem()
    {
        base.FillControlsToItem();

        var storeConfig = new TestRun_Standard_ReportFormConfigDetailColumns
        {
            DetailColumnsToShowInReport = []
        };

        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem x in detailColumnsCheckListBox.Items)
        {
            var listBoxItem = (MyCheckedListBoxItemModel)x.Value;

            // Required columns are written even when unchecked, for example required A unchecked,
            // B checked and C unchecked store ["A","B"].
            if (x.CheckState == System.Windows.Forms.CheckState.Checked || listBoxItem.IsRequired)
            {
                storeConfig.DetailColumnsToShowInReport.Add(listBoxItem.ColumnName);
            }
        }

        storeConfig.HideRowsWithNoValues = hideEmptyRowsCheckBox.Checked;

        var storeString = Newtonsoft.Json.JsonConvert.SerializeObject(storeConfig);
        // The same JSON goes both into the caller's parameters for this run and into persisted
        // storage for the next FillItemToControls.
        _parameters[TestRun_Standard_ReportKnownDicKeys.FormConfigDetailColumns] = storeString;
        Ralvenor.VoyagerLibrary.Tools.Storage.PersistanceHelper.SaveValue(TestRun_Standard_ReportKnownDicKeys.FormConfigDetailColumns, storeString);
    }

    private void detailColumnsCheckListBox_SelectedValueChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    private void detailColumnsCheckListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
        PerformUpdateUI();
    }

    /// <summary>
    /// The object held in each list item's Value; the casts in the fill methods depend on every
    /// item holding one.
    /// </summary>
    private sealed class MyCheckedListBoxItemModel
    {
        public string ColumnName { get; set; }

        public string ColumnTitle { get; set; }

        public bool IsRequired { get; set; }

        /// <summary>
        /// The list shows the title and falls back to the column name when the title is null or
        /// empty.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(ColumnTitle))
            {
                return ColumnTitle;
            }

            return ColumnName;
        }
    }
}
