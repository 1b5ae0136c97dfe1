/*
 * Lets the user pick the one column a test plan report is sorted by and whether the order is
 * descending, and stores that choice as JSON. InitiallyFillLists loads the sortable columns,
 * FillItemToControls restores the last saved choice from persistent storage, and
 * FillControlsToItem writes the current choice both to the report's parameter dictionary and back
 * to storage. Initialize must run before FillControlsToItem because it supplies that dictionary. A
 * check-change guard keeps at least one column checked, and each check or selection change
 * triggers a UI update.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.General.UIUpdating;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeBase.Code.Sys;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    public partial class TestPlan_Standard_ReportConfigurationSortingControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set only by Initialize; _parameters is written in FillControlsToItem, so it must not
        /// still be null by then.
        /// </summary>
        private ReportBase _report;
        private Project _project;
        private User _user;
        private IDictionary<string, string> _parameters;

        public TestPlan_Standard_ReportConfigurationSortingControl()
        {
            InitializeComponent();
        }

        public void Initialize(ReportBase report, Project project, User user, IDictionary<string, string> parameters)
        {
            _report = report;
            _project = project;
            _user = user;
            _parameters = parameters;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // After the control's own update, the hosting form is asked to update as well; nothing
            // extra happens when the control is not on a DevExpressXtraFormBase.
            base.DoUpdateUI(information);
            (FindForm() as DevExpressXtraFormBase)?.PerformUpdateUI(null);
        }

        public bool CanStore()
        {
            // True once at least one column is checked; the preselected first column and the
            // ItemChecking guard normally keep this true.
            return GetSelectedCount() > 0;
        }

        public int GetSelectedCount()
        {
            return sortCheckListBox.CheckedItemsCount;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // Index pairs each sortable column with its position 0, 1, 2 and so on; only position
            // 0 is added checked, so a fresh list preselects the first column.
            IEnumerable<KeyValuePair<int, TestRun_Standard_Report.ColumnInfo>> items =
                from c in IndexExtension.Index(TestRun_Standard_Report.GetColumnToSort())
                select new KeyValuePair<int, TestRun_Standard_Report.ColumnInfo>(c.Key, c.Value);
            // Clearing first keeps a repeated fill from duplicating the entries.
            sortCheckListBox.Items.Clear();
            foreach (KeyValuePair<int, TestRun_Standard_Report.ColumnInfo> c2 in items)
            {
                sortCheckListBox.Items.Add(new MyCheckedListBoxItemModel
                {
                    ColumnName = c2.Value.ColumnName,
                    ColumnTitle = c2.Value.ColumnTitle
                }, c2.Key == 0);
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            string jsonValue = PersistanceHelper.RestoreValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigSortColumn) as string;
            // When the stored text is not valid JSON, such as when nothing was saved yet, the
            // defaults from InitiallyFillLists stay in place.
            if (JsonHelper.IsValidJson(jsonValue))
            {
                TestPlan_Standard_ReportFormConfigSortColumn sortConfiguration = JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigSortColumn>(jsonValue ?? string.Empty);
                foreach (KeyValuePair<int, CheckedListBoxItem> index in IndexExtension.Index((IEnumerable<CheckedListBoxItem>)sortCheckListBox.Items))
                {
                    MyCheckedListBoxItemModel value = (MyCheckedListBoxItemModel)index.Value.Value;
                    // An item is checked only if its ColumnName equals the stored column, so a
                    // null or unknown stored column leaves every item unchecked.
                    sortCheckListBox.SetItemChecked(index.Key, sortConfiguration?.DetailColumnToSortByInReport != null && sortConfiguration.DetailColumnToSortByInReport == value.ColumnName);
                }
                // A missing configuration falls back to ascending order.
                descendingCheckEdit.Checked = sortConfiguration?.Descending ?? false;
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            TestPlan_Standard_ReportFormConfigSortColumn sortReportConfig = new TestPlan_Standard_ReportFormConfigSortColumn
            {
                Descending = descendingCheckEdit.Checked
            };
            // Only the first checked item is used because the loop breaks after one pass; with
            // nothing checked the sort column stays null in the JSON.
            foreach (MyCheckedListBoxItemModel item in from CheckedListBoxItem i in sortCheckListBox.CheckedItems
                                                       select (MyCheckedListBoxItemModel)i.Value)
            {
                sortReportConfig.DetailColumnToSortByInReport = item.ColumnName;
                break;
            }
            // The same JSON goes to the parameters handed to the report and to storage, where
            // FillItemToControls reads it next time.
            string json = JsonConvert.SerializeObject(sortReportConfig);
            _parameters[TestPlan_Standard_ReportKnownDicKeys.FormConfigSortColumn] = json;
            PersistanceHelper.SaveValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigSortColumn, json);
        }

        /// <summary>
        /// Holds one sortable column for the list; the list displays it through ToString.
        /// </summary>
        private sealed class MyCheckedListBoxItemModel
        {
            public string ColumnName { get; set; }

            public string ColumnTitle { get; set; }

            public override string ToString()
            {
                // Shows the title when it has text and otherwise falls back to the raw column
                // name.
                if (!string.IsNullOrEmpty(ColumnTitle))
                {
                    return ColumnTitle;
                }
                return ColumnName;
            }
        }

        private void detailColumnsCheckListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void detailColumnsCheckListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Blocks unchecking the last checked column: with one item checked and the user clicking
        /// it, the count is 1 and NewValue is Unchecked, so the change is cancelled.
        /// </summary>
        private void sortCheckListBox_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            if (GetSelectedCount() == 1 && e.NewValue == CheckState.Unchecked)
            {
                e.Cancel = true;
            }
        }
    }
}
