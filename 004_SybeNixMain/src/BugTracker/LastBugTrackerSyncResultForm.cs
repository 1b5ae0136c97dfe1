using System;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.BugTracker
{
    /// <summary>
    /// The notes that the last comment import brought in from the bug tracker; "Go to" closes the
    /// form with OK and names the planned test case of the chosen note in ObjectToGoTo.
    /// </summary>
    public partial class LastBugTrackerSyncResultForm : ExtendedFormBase
    {
        public LastBugTrackerSyncResultForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until "Go to" is pressed on a note whose result item still exists.
        /// </summary>
        public DBObjectBase ObjectToGoTo { get; private set; }

        public void Initialize(BugTrackerModificationResult result)
        {
            itemsGridControl.DataSource = result.Items ?? new BugTrackerModificationResultItem[0];
            countLabel.Text = result.ImportedNoteCount == 1
                ? Resources.LastBugTrackerSyncResultForm_Initialize__1_item
                : string.Format(Resources.LastBugTrackerSyncResultForm_Initialize__0_items, result.ImportedNoteCount);
            updateUI();
        }

        private void updateUI()
        {
            buttonGoTo.Enabled = itemsGridView.GetRow(itemsGridView.FocusedRowHandle) != null;
        }

        private void itemsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            updateUI();
        }

        private void buttonGoTo_Click(object sender, EventArgs e)
        {
            var item = (BugTrackerModificationResultItem)itemsGridView.GetRow(itemsGridView.FocusedRowHandle);
            ObjectToGoTo = MainHost.Current.CurrentProject.TestRunManager
                .GetPlannedTestCaseResultItemByID(item.PlannedTestCaseResultItemID)?.PlannedTestCase;
        }
    }
}
