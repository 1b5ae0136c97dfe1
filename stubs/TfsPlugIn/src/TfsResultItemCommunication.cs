// Stand-in for the Team Foundation Server plug-in's part in the test wizard: the edit control of a
// result item (the work item it is reported against) and keeping that with the result item.
namespace TfsPlugIn
{
    using System.Windows.Forms;
    using Ralvenor.VoyagerLibrary.Common;
    using SybeNix.PlugInConnector.Specific.Tfs;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TfsResultItemCommunication : ITfsPlannedTestCaseResultItemCommunication
    {
        private readonly TfsConnect _connect;

        public TfsResultItemCommunication(TfsConnect connect)
        {
            _connect = connect;
        }

        public Control GetPlannedTestCaseResultItemTfsEditControl(DBObjectBase plannedTestCaseResultItem)
        {
            return new TfsResultItemControl(_connect);
        }

        /// <summary>
        /// Shows the work item stored with the result item; an item not stored yet has none.
        /// </summary>
        public void NotifyLoaded(DBObjectBase plannedTestCaseResultItem, Control editControl)
        {
            if (editControl is TfsResultItemControl control)
            {
                var stored = plannedTestCaseResultItem != null && plannedTestCaseResultItem.ID > 0;
                control.WorkItemID = stored ? ConvertHelper.ToInt32(plannedTestCaseResultItem.DynamicSettings["Tfs-WorkItemID"]) : 0;
                control.WorkItemDescription = stored ? plannedTestCaseResultItem.DynamicSettings["Tfs-WorkItemDescription"] as string : null;
            }
        }

        /// <summary>
        /// Keeps the work item the control shows with the result item just stored.
        /// </summary>
        public void NotifyStored(DBObjectBase plannedTestCaseResultItem, Control editControl)
        {
            if (editControl is TfsResultItemControl control && plannedTestCaseResultItem != null && plannedTestCaseResultItem.ID > 0)
            {
                var settings = plannedTestCaseResultItem.DynamicSettings;
                settings["Tfs-WorkItemID"] = control.WorkItemID > 0 ? (object)control.WorkItemID : null;
                settings["Tfs-WorkItemDescription"] = control.WorkItemID > 0 && !string.IsNullOrEmpty(control.WorkItemDescription) ? control.WorkItemDescription : null;
            }
        }

        public void NotifyTestResultChanged(object testResult, Control editControl)
        {
            if (editControl is TfsResultItemControl control)
            {
                control.TestResultText = testResult?.ToString();
            }
        }
    }
}
