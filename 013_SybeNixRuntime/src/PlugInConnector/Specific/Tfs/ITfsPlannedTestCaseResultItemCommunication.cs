namespace SybeNix.PlugInConnector.Specific.Tfs
{
    using System.Windows.Forms;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// The plug-in's part in the test wizard: its edit control for a result item, told when the
    /// item is loaded, stored and its test result changes.
    /// </summary>
    public interface ITfsPlannedTestCaseResultItemCommunication
    {
        Control GetPlannedTestCaseResultItemTfsEditControl(DBObjectBase plannedTestCaseResultItem);

        void NotifyLoaded(DBObjectBase plannedTestCaseResultItem, Control editControl);

        void NotifyStored(DBObjectBase plannedTestCaseResultItem, Control editControl);

        void NotifyTestResultChanged(object testResult, Control editControl);
    }
}
