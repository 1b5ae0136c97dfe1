namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The value of one quick style field, either in a planned quick row (what the step asks) or
    /// in a result item detail (what the tester found): the text as typed (ValueRaw) and as shown
    /// (Value, HTML where the field allows Markdown).
    /// </summary>
    public class PlannedTestCaseQuickCell : TestPlansAndRunsObjectBase
    {
        public int PlannedQuickRowID { get; set; }

        public int ResultItemDetailID { get; set; }

        public int QuickStyleFieldID { get; set; }

        public string Value { get; set; }

        public string ValueRaw { get; set; }

        public override string TableName => "RunnableTestCaseQuickCells";

        public override string UserReadableObjectType => Resources.TestCaseQuickCell_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            PlannedQuickRowID = DBHelper.ReadField(row["RunnableTestCaseQuickRowID"], 0);
            ResultItemDetailID = DBHelper.ReadField(row["RunnableTestCaseResultItemDetailID"], 0);
            QuickStyleFieldID = DBHelper.ReadField(row["QuickStyleFieldID"], 0);
            Value = DBHelper.ReadFieldString(row["Value"]);
            ValueRaw = DBHelper.ReadFieldString(row["ValueRaw"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["RunnableTestCaseQuickRowID"] = WriteID(PlannedQuickRowID);
            row["RunnableTestCaseResultItemDetailID"] = WriteID(ResultItemDetailID);
            row["QuickStyleFieldID"] = WriteID(QuickStyleFieldID);
            row["Value"] = DBHelper.WriteField(Value);
            row["ValueRaw"] = DBHelper.WriteField(ValueRaw);
        }
    }
}
