namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The result of one step of a quick test case, part of a result item.
    /// </summary>
    public class PlannedTestCaseResultItemDetail : TestPlansAndRunsObjectBase
    {
        public int ResultItemID { get; set; }

        public int TestResultID { get; set; }

        public TestResult TestResult
        {
            get { return Project.TestResultManager.GetTestResultByID(TestResultID); }
            set { TestResultID = value?.ID ?? 0; }
        }

        public string DescriptionRaw { get; set; }

        public override string TableName => "RunnableTestCaseResultItemDetails";

        public override string UserReadableObjectType => Resources.PlannedTestCaseResultItem_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            ResultItemID = DBHelper.ReadField(row["RunnableTestCaseResultItemID"], 0);
            TestResultID = DBHelper.ReadField(row["TestResultID"], 0);
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["RunnableTestCaseResultItemID"] = WriteID(ResultItemID);
            row["TestResultID"] = WriteID(TestResultID);
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
        }
    }
}
