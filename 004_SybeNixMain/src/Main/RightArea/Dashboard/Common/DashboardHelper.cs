using System;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

namespace SybeNix.Main.Main.RightArea.Dashboard.Common
{
    public static class DashboardHelper
    {
        /// <summary>
        /// Double-click on a row of a cumulated grid (the sender is its RowInformation): opens the
        /// row's result item for editing under a lock, read-only once its test run is finished;
        /// OK stores it, Cancel reads it again.
        /// </summary>
        public static void AddCumulatedRowInfoDoubleClickHandler(object sender, EventArgs e)
        {
            var item = (sender as RowInformation)?.ResultItem?.RealResultItem;
            if (item == null) return;

            using (item.Project.LockManager.Lock(item))
            using (var form = new PlannedTestCaseResultItemEditForm())
            {
                form.PlannedTestCaseResultItem = item;
                form.IsReadOnly = item.PlannedTestCase?.TestRun?.State == TestRunState.Finished || !form.ControlsAreWritable(item);
                if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                {
                    if (!form.IsReadOnly) item.Store();
                }
                else
                {
                    item.Reload();
                }
            }
        }
    }
}
