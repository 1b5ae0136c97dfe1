/*
 * Offers a checked list of every test result in the project plus one extra "empty" entry, and
 * persists which ones are checked as JSON. InitiallyFillLists rebuilds the list with everything
 * checked. FillItemToControls then replaces that default with a saved selection, but only when the
 * stored value is valid JSON. FillControlsToItem serializes the checked result IDs and a flag for
 * the empty entry into the shared parameters dictionary and the persistence store. Each check
 * change refreshes the hosting form, so its OK button and tab count follow the selection.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using ExtendedControlsLibrary;
using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.General.UIUpdating;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using MoreLinq;
using SybeNix.RuntimeBase.Code.Sys;

// ReSharper disable LocalizableElement

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
    public partial class TestRun_Standard_ReportConfigurationMainControl : DevExpressXtraUserControlBase
    {
        private ReportBase _report;
        private Project _project;
        private User _user;
        private IDictionary<string, string> _parameters;

        public TestRun_Standard_ReportConfigurationMainControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public void Initialize(ReportBase report, Project project, User user,
            IDictionary<string, string> parameters)
        {
            _report = report;
            _project = project;
            _user = user;
            _parameters = parameters;
        }

        /// <summary>
        /// The refresh is passed up to the hosting form so that it re-evaluates OK and the tab
        /// titles; when the control is not on a form, FindForm yields null and nothing is
        /// forwarded.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            base.DoUpdateUI(information);
            (FindForm() as DevExpressXtraFormBase)?.PerformUpdateUI();
        }

        /// <summary>
        /// Any single checked entry is enough, including the empty entry on its own.
        /// </summary>
        public bool CanStore()
        {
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

            // Initialize must have run first, since _project is dereferenced here.
            TestResultCollection allTestResults = _project.TestResultManager.GetAllTestResults();
            testResultsCheckListBox.Items.Clear();
            foreach (var tr in allTestResults)
            {
                // Every result starts checked, so with nothing valid stored the report includes
                // all of them.
                testResultsCheckListBox.Items.Add(new MyCheckedListBoxItemModel()
                {
                    Result = tr
                }, true);
            }
            // This entry has no Result, which marks it as the empty choice; AltTitle provides its
            // display text.
            testResultsCheckListBox.Items.Add(new MyCheckedListBoxItemModel()
            {
                AltTitle = ReportResources.Empty
            }, true);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            var testResultsString = PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigTestResults) as string;
            // When nothing valid is stored, the all-checked state from InitiallyFillLists is left
            // as it is.
            if (JsonHelper.IsValidJson(testResultsString))
            {
                TestRun_Standard_ReportFormConfigTestResults tr = JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigTestResults>(testResultsString ?? string.Empty);
            
                // Index pairs each list item with its position: Key is the index for
                // SetItemChecked, and Value.Value is the item model.
                foreach (var x in MoreEnumerable.Index((IEnumerable<CheckedListBoxItem>) testResultsCheckListBox.Items))
                {
                    var y = (MyCheckedListBoxItemModel) x.Value.Value;
                    if (y.IsEmpty)
                    {
                        testResultsCheckListBox.SetItemChecked(x.Key, tr.ShowEmpty);
                    }
                    else
                    {
                        // A result is checked only if its ID is in the saved list; a missing list
                        // gives null, which fails the == true test and leaves the item unchecked.
                        testResultsCheckListBox.SetItemChecked(x.Key, tr.TestResultIDsToShowInReport?.Any(i => i == y.Result.ID) == true);
                    }
                }
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // ShowEmpty is set only when the empty entry is checked. For example, with results 4
            // and 7 listed and only 7 plus the empty entry checked, the stored IDs are [7] and
            // ShowEmpty is true.
            TestRun_Standard_ReportFormConfigTestResults toStore = new()
            {
                TestResultIDsToShowInReport = new List<int>()
            };
            foreach (var x in testResultsCheckListBox.CheckedItems)
            {
                var y = (MyCheckedListBoxItemModel) ((CheckedListBoxItem) x).Value;
                if (y.IsEmpty)
                {
                    toStore.ShowEmpty = true;
                }
                else
                {
                    toStore.TestResultIDsToShowInReport.Add(y.Result.ID);
                }
            }

            var jsonString = JsonConvert.SerializeObject(toStore);
            // The same string goes into the parameters for the current report and into the
            // persistence store, so the next FillItemToControls restores this selection.
            _parameters[TestRun_Standard_ReportKnownDicKeys.FormConfigTestResults] = jsonString;
            PersistanceHelper.SaveValue(TestRun_Standard_ReportKnownDicKeys.FormConfigTestResults, jsonString);
        }
        
        /// <summary>
        /// Wraps one list entry. A null Result marks the empty choice. ToString supplies the
        /// displayed text, preferring AltTitle over the result's title.
        /// </summary>
        private sealed class MyCheckedListBoxItemModel
        {
            public TestResult Result { get; set; }
            public bool IsEmpty => Result == null;
            public string AltTitle { get; set; }
            public override string ToString()
            {
                if (!string.IsNullOrEmpty(AltTitle))
                {
                    return AltTitle;
                }
                return Result.TitleIntelligent;
            }
        }
    }
}
