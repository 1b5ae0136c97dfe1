/*
 * Lists every test result of the project as a checkbox, plus one extra entry for items without a
 * result, and records which of them the report should show. Filling adds all entries checked;
 * restoring then applies a JSON value kept by PersistanceHelper under the FormConfigTestResults
 * key; OK serializes the checked state back into both the report parameters and that store. Every
 * check change asks the hosting form to refresh, so its OK button and tab count follow the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.General.Base;
using MoreLinq;
using Newtonsoft.Json;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeBase.Code.Sys;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    public partial class TestPlan_Standard_ReportConfigurationMainControl : DevExpressXtraUserControlBase
    {
        private ReportBase _report;
        private Project _project;
        private User _user;
        private IDictionary<string, string> _parameters;

        public TestPlan_Standard_ReportConfigurationMainControl()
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

        public override void DoUpdateUI(ExtendedControlsLibrary.General.UIUpdating.UpdateUIInformation information)
        {
            base.DoUpdateUI(information);

            (FindForm() as DevExpressXtraFormBase)?.PerformUpdateUI();
        }

        public bool CanStore()
        {
            // The empty entry counts too, so checking only that entry still allows storing.
            return testResultsCheckListBox.CheckedItemsCount > 0;
        }

        public int GetSelectedCount()
        {
            return testResultsCheckListBox.CheckedItemsCount;
        }

        private void testResultsCheckListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            PerformUpdateUI();
        }

        private void testResultsCheckListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Uses _project, so Initialize has to be called before this.
            var trc = _project.TestResultManager.GetAllTestResults();

            testResultsCheckListBox.Items.Clear();

            foreach (var tr in trc)
            {
                testResultsCheckListBox.Items.Add(new MyCheckedListBoxItemModel
                {
                    Result = tr
                }, true);
            }
            // Added last, after all results, and without a Result, which is what marks it as the
            // empty entry.
            testResultsCheckListBox.Items.Add(new MyCheckedListBoxItemModel
            {
                AltTitle = ReportResources.Empty
            }, true);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            var yaml = PersistanceHelper.RestoreValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigTestResults) as string;
            // On a missing or invalid stored value the entries keep the all-checked state set by
            // InitiallyFillLists.
            if (JsonHelper.IsValidJson(yaml))
            {
                var model = JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigTestResults>(yaml ?? string.Empty);

                // Each entry is matched by its position in the list and then by result ID. With
                // saved IDs [2, 5] and ShowEmpty false, results 1, 2 and 5 become unchecked,
                // checked and checked, and the empty entry unchecked; saved IDs without a matching
                // entry are ignored.
                foreach (var item in ((IEnumerable<CheckedListBoxItem>)testResultsCheckListBox.Items).Index())
                {
                    var itemModel = (MyCheckedListBoxItemModel)item.Value.Value;
                    if (itemModel.IsEmpty)
                    {
                        testResultsCheckListBox.SetItemChecked(item.Key, model.ShowEmpty);
                        continue;
                    }

                    // A null ID list unchecks every result entry.
                    testResultsCheckListBox.SetItemChecked(item.Key, model.TestResultIDsToShowInReport != null && model.TestResultIDsToShowInReport.Any(i => i == itemModel.Result.ID));
                }
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var model = new TestPlan_Standard_ReportFormConfigTestResults();
            // The list starts empty, so an unchecked result is simply absent from it; ShowEmpty
            // stays false unless the empty entry is checked.
            model.TestResultIDsToShowInReport = new List<int>();
            foreach (CheckedListBoxItem item in testResultsCheckListBox.CheckedItems)
            {
                var itemModel = (MyCheckedListBoxItemModel)item.Value;

                if (itemModel.IsEmpty)
                {
                    model.ShowEmpty = true;
                    continue;
                }
                model.TestResultIDsToShowInReport.Add(itemModel.Result.ID);
            }

            var yaml = JsonConvert.SerializeObject(model);
            // _parameters comes from Initialize; the same JSON goes to the report parameters and
            // to the store that FillItemToControls reads back.
            _parameters[TestPlan_Standard_ReportKnownDicKeys.FormConfigTestResults] = yaml;
            PersistanceHelper.SaveValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigTestResults, yaml);
        }

        /// <summary>
        /// Wraps one list entry: a null Result marks the empty entry, and ToString supplies its
        /// text, AltTitle when set and otherwise the result's TitleIntelligent.
        /// </summary>
        private sealed class MyCheckedListBoxItemModel
        {
            public TestResult Result { get; set; }

            public bool IsEmpty => Result == null;

            public string AltTitle { get; set; }

            public override string ToString()
            {
                if (!string.IsNullOrEmpty(AltTitle))
                    return AltTitle;

                return Result.TitleIntelligent;
            }
        }
    }
}
