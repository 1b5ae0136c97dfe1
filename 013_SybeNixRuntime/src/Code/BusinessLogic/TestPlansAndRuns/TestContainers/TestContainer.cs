namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A folder of test plans and of further test containers; an archive folder holds plans no
    /// longer in use, a package one is handed on as a whole.
    /// </summary>
    public class TestContainer : TestPlansAndRunsObjectBase, IDynamicSettingsProvider, IPlannedTestCaseVariantsDeepProvider, ITestResultAware, IVisualPathProvider, IPermittableObject, ITitle, IAllowedEnvironmentsProvider
    {
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => (IDynamicSettingsProvider)Parent ?? Project;

        public string Name { get; set; }

        public string Title
        {
            get { return Name; }
            set { Name = value; }
        }

        public string TitleIntelligent => string.IsNullOrEmpty(Name) ? UserReadableObjectType : Name;

        public string DescriptionRaw { get; set; }

        public bool AllowAll
        {
            get { return AllowedEnvironmentsSettings.GetAllowAll(this); }
            set { AllowedEnvironmentsSettings.SetAllowAll(this, value); }
        }

        public string[] AllowedEnvironmentNames
        {
            get { return AllowedEnvironmentsSettings.GetNames(this); }
            set { AllowedEnvironmentsSettings.SetNames(this, value); }
        }

        public void RevertAllowedEnvironmentSettingsToParent() => AllowedEnvironmentsSettings.Revert(this);

        public int ParentTestContainerID { get; set; }

        public TestContainer Parent
        {
            get { return Project.TestContainerManager.GetTestContainerByID(ParentTestContainerID); }
            set { ParentTestContainerID = value?.ID ?? 0; }
        }

        public bool IsActive { get; set; } = true;

        public bool IsArchive { get; set; }

        public bool IsPackage { get; set; }

        /// <summary>
        /// Whether the plans in here count when the results of the containers above are cumulated.
        /// </summary>
        public bool DoParticipateInResultCumulation { get; set; } = true;

        /// <summary>
        /// Whether the test cases of its runs may be finished many at once, and right in the
        /// list of the runs.
        /// </summary>
        public bool EnableBatchFinishTestCases { get; set; }

        public bool EnableInlineFinishTestCases { get; set; }

        public bool DisplayOptionalWebViewColumns { get; set; }

        /// <summary>
        /// The optional columns the web view shows, as the checked-list control keeps them.
        /// </summary>
        public string WebViewColumnsToDisplay { get; set; }

        public bool Bold { get; set; }

        public Image Image { get; set; }

        /// <summary>
        /// Tells images apart (the same for equal images); null where there is none.
        /// </summary>
        public string ImageHashCode
        {
            get
            {
                if (Image == null)
                    return null;
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    return System.Convert.ToBase64String(md5.ComputeHash((byte[])WriteImage(Image)));
            }
        }

        public TestContainerTypes TestContainerType => IsArchive ? TestContainerTypes.Archive : TestContainerTypes.TestContainer;

        public TestContainerCollection ChildTestContainers =>
            new TestContainerCollection(Project.TestContainerManager.LoadWhere<TestContainer>("ParentTestContainerID", ID));

        public TestPlanCollection ChildTestPlans =>
            new TestPlanCollection(Project.TestPlanManager.LoadWhere<TestPlan>("TestContainerID", ID));

        public bool HasChildTestPlans => !IsEmpty && ChildTestPlans.Count > 0;

        public TestContainerCollection ChildTestContainersDeepFlat =>
            new TestContainerCollection(ChildTestContainers.SelectMany(c => new[] { c }.Concat(c.ChildTestContainersDeepFlat)));

        public TestPlanCollection ChildTestPlansDeepFlat =>
            new TestPlanCollection(ChildTestPlans.Concat(ChildTestContainers.SelectMany(c => c.ChildTestPlansDeepFlat)));

        public TestRunCollection ChildTestRunsDeepFlat =>
            new TestRunCollection(ChildTestPlansDeepFlat.SelectMany(p => p.TestRuns));

        public string FullVisualParentPath => Parent?.FullVisualPath ?? string.Empty;

        public string FullVisualPath => CombineVisualPath(FullVisualParentPath, TitleIntelligent);

        /// <summary>
        /// Its permissions hand down to what it holds.
        /// </summary>
        public bool AllowEntail => true;

        public ObjectPermissionCollection CumulatedEffectivePermissions => Project.ObjectPermissionManager.GetCumulatedEffectivePermissions(this);

        public override string TableName => "TestContainers";

        public override string UserReadableObjectType => Resources.TestContainer_UserReadableObjectType;

        /// <summary>
        /// The variants of the plans in here and in the child containers that take part in the
        /// cumulation.
        /// </summary>
        public PlannedTestCaseVariantCollection GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information)
        {
            return new PlannedTestCaseVariantCollection(
                ChildTestPlans.SelectMany(p => p.GetAllPlannedTestCaseVariantsDeepFlat(information)).Concat(
                    ChildTestContainers.Where(c => c.DoParticipateInResultCumulation)
                        .SelectMany(c => c.GetAllPlannedTestCaseVariantsDeepFlat(information))));
        }

        public TestResultCumulationInfo GetCumulatedTestResult(int maxCacheAgeSeconds = -1)
        {
            return TestResultCumulationCache.Get(this, maxCacheAgeSeconds,
                () => GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Cumulate(Project));
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
            ParentTestContainerID = DBHelper.ReadField(row["ParentTestContainerID"], 0);
            IsActive = DBHelper.ReadField(row["IsActive"], true);
            IsArchive = DBHelper.ReadField(row["IsArchive"], false);
            IsPackage = DBHelper.ReadField(row["IsPackage"], false);
            DoParticipateInResultCumulation = DBHelper.ReadField(row["DoParticipateInResultCumulation"], true);
            EnableBatchFinishTestCases = DBHelper.ReadField(row["EnableBatchFinishTestCases"], false);
            EnableInlineFinishTestCases = DBHelper.ReadField(row["EnableInlineFinishTestCases"], false);
            DisplayOptionalWebViewColumns = DBHelper.ReadField(row["DisplayOptionalWebViewColumns"], false);
            WebViewColumnsToDisplay = DBHelper.ReadFieldString(row["WebViewColumnsToDisplay"]);
            Bold = DBHelper.ReadField(row["Bold"], false);
            Image = ReadImage(row["Image"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
            row["ParentTestContainerID"] = WriteID(ParentTestContainerID);
            row["IsActive"] = IsActive;
            row["IsArchive"] = IsArchive;
            row["IsPackage"] = IsPackage;
            row["DoParticipateInResultCumulation"] = DoParticipateInResultCumulation;
            row["EnableBatchFinishTestCases"] = EnableBatchFinishTestCases;
            row["EnableInlineFinishTestCases"] = EnableInlineFinishTestCases;
            row["DisplayOptionalWebViewColumns"] = DisplayOptionalWebViewColumns;
            row["WebViewColumnsToDisplay"] = DBHelper.WriteField(WebViewColumnsToDisplay);
            row["Bold"] = Bold;
            row["Image"] = WriteImage(Image);
        }

        /// <summary>
        /// Deletes the container with its child containers and plans.
        /// </summary>
        public override void Delete()
        {
            foreach (var container in ChildTestContainers)
            {
                container.Delete();
            }

            foreach (var plan in ChildTestPlans)
            {
                plan.Delete();
            }

            base.Delete();
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }
    }
}
