namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The result a tester gave one planned test case variant in a test run, with the tester's
    /// remarks, who tested, when, and how long it took; a quick test case adds one detail per
    /// step.
    /// </summary>
    public class PlannedTestCaseResultItem : TestPlansAndRunsObjectBase, IDynamicSettingsProvider, ISimpleResultItem, IChainElement, IBugTrackerAware, IAttachmentAware
    {
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => (IDynamicSettingsProvider)PlannedTestCase?.TestRun ?? Project;

        private int _storedTestResultID;

        public int PlannedTestCaseVariantID { get; set; }

        public PlannedTestCaseVariant PlannedTestCaseVariant
        {
            get { return Project.TestRunManager.GetPlannedTestCaseVariantByID(PlannedTestCaseVariantID); }
            set { PlannedTestCaseVariantID = value?.ID ?? 0; }
        }

        /// <summary>
        /// Setting a planned test case gives the item to its primary variant.
        /// </summary>
        public PlannedTestCase PlannedTestCase
        {
            get { return PlannedTestCaseVariant?.PlannedTestCase; }
            set { PlannedTestCaseVariant = value?.PrimaryVariant; }
        }

        public int TestResultID { get; set; }

        /// <summary>
        /// The result given; the empty result where none is.
        /// </summary>
        public TestResult TestResult
        {
            get { return Project.TestResultManager.GetTestResultByID(TestResultID); }
            set { TestResultID = value?.ID ?? 0; }
        }

        public string DescriptionRaw { get; set; }

        public string Description
        {
            get { return DescriptionRaw; }
            set { DescriptionRaw = value; }
        }

        /// <summary>
        /// The SAM name of the user who gave the result.
        /// </summary>
        public string TestingUserSamName { get; set; }

        public User TestingUser
        {
            get { return string.IsNullOrEmpty(TestingUserSamName) ? null : Project.UserManager.GetUserBySamName(TestingUserSamName); }
            set { TestingUserSamName = value?.SamName; }
        }

        /// <summary>
        /// When the result was last changed.
        /// </summary>
        public DateTime DateTested { get; set; }

        public TimeSpan Duration { get; set; }

        /// <summary>
        /// When testing began: the time the result was given less the time it took.
        /// </summary>
        public DateTime DateStarted => DateTested == DateTime.MinValue ? DateTime.MinValue : DateTested - Duration;

        public AttachmentCollection Attachments => Project.AttachmentManager.GetAttachments(this);

        public PlannedTestCaseResultItemDetailCollection Details => new PlannedTestCaseResultItemDetailCollection(
            Project.TestRunManager.LoadWhere<PlannedTestCaseResultItemDetail>("RunnableTestCaseResultItemID", ID));

        public PlannedTestCaseResultItem RealResultItem => this;

        public override string TableName => "RunnableTestCaseResultItems";

        public int ChainItemID => ID;

        public string ChainItemTableName => TableName;

        public string ChainItemName => PlannedTestCaseVariant?.TitleIntelligent ?? UserReadableObjectType;

        public string ChainItemUserReadableType => UserReadableObjectType;

        public string VisualParentPath => PlannedTestCase?.FullVisualParentPath ?? string.Empty;

        public string ChainItemVisualParentPath => VisualParentPath;

        /// <summary>
        /// The result given, where one was.
        /// </summary>
        public string ChainItemCustomStatus => TestResultID > 0 ? TestResult.Name : null;

        /// <summary>
        /// A result has no node of its own in the main tree.
        /// </summary>
        public bool IsHotLinkable => false;

        public override string UserReadableObjectType => Resources.PlannedTestCaseResultItem_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            PlannedTestCaseVariantID = DBHelper.ReadField(row["RunnableTestCaseVariantID"], 0);
            TestResultID = _storedTestResultID = DBHelper.ReadField(row["TestResultID"], 0);
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
            TestingUserSamName = DBHelper.ReadFieldString(row["TestingUserSamName"]);
            DateTested = DBHelper.ReadField(row["DateTested"], DateTime.MinValue);
            Duration = TimeSpan.FromTicks(DBHelper.ReadField(row["Duration"], 0L));
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            if (TestResultID != _storedTestResultID || DateTested == DateTime.MinValue && TestResultID > 0)
            {
                DateTested = DateTime.Now;
                _storedTestResultID = TestResultID;
            }

            row["RunnableTestCaseVariantID"] = WriteID(PlannedTestCaseVariantID);
            row["TestResultID"] = WriteID(TestResultID);
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
            row["TestingUserSamName"] = DBHelper.WriteField(TestingUserSamName);
            row["DateTested"] = WriteDate(DateTested);
            row["Duration"] = Duration.Ticks;
        }

        public override void Delete()
        {
            foreach (var detail in Details)
            {
                detail.Delete();
            }

            base.Delete();
        }
    }
}
