namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    using System;
    using System.Drawing;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One of the results a tester may give a test case (passed, failed, ...), defined per
    /// project, with its colours, image and the mode that cumulation weighs.
    /// </summary>
    public class TestResult : TestPlansAndRunsObjectBase, IDynamicSettingsProvider, ITitle, ICloneable
    {
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => Project;

        private const string EmptyKey = "TestResult#Empty";
        private const string NullKey = "TestResult#Null";

        public string Name { get; set; }

        public string Title
        {
            get { return Name; }
            set { Name = value; }
        }

        public string ShortName { get; set; }

        public string TitleIntelligent => string.IsNullOrEmpty(Name) ? UserReadableObjectType : Name;

        public TestResultMode Mode { get; set; }

        public string ImageKey { get; set; }

        public Image Image { get; set; }

        public bool IsSelectableByEndUser { get; set; } = true;

        public TestResultColorInfo TextColorInfo { get; private set; } = new TestResultColorInfo(Color.Black);

        public TestResultColorInfo ChartColorInfo { get; private set; } = new TestResultColorInfo(Color.Gray);

        /// <summary>
        /// The tree image key: the one set, else the one of the mode.
        /// </summary>
        public string ImageKeyIntelligent => string.IsNullOrEmpty(ImageKey) ? TestResultController.GetImageKey(Mode) : ImageKey;

        /// <summary>
        /// A test run may be closed only when all its items have a result that is not empty.
        /// </summary>
        public bool IsClosable => Mode != TestResultMode.Empty;

        public override string TableName => "TestResults";

        public override string UserReadableObjectType => Resources.TestResult_UserReadableObjectType;

        /// <summary>
        /// The result of an item not tested yet; not stored, one per project.
        /// </summary>
        public static TestResult GetEmpty(Project project)
        {
            return project.ApplicationCacheManager.GetOrAdd("TestResults#Sentinel", EmptyKey,
                () => new TestResult { Name = Resources.TestResult_Empty_Name, ShortName = string.Empty, Mode = TestResultMode.Empty });
        }

        /// <summary>
        /// Stands for no result chosen at all, as opposed to the empty result; not stored.
        /// </summary>
        public static TestResult GetNull(Project project)
        {
            return project.ApplicationCacheManager.GetOrAdd("TestResults#Sentinel", NullKey,
                () => new TestResult { Name = string.Empty, ShortName = string.Empty, Mode = TestResultMode.Empty });
        }

        /// <summary>
        /// A copy to edit, with colours of its own, so that editing it leaves this result as it is.
        /// </summary>
        public object Clone()
        {
            var clone = (TestResult)MemberwiseClone();
            clone.TextColorInfo = new TestResultColorInfo(TextColorInfo.Color);
            clone.ChartColorInfo = new TestResultColorInfo(ChartColorInfo.Color);
            return clone;
        }

        /// <summary>
        /// Takes over the values of an edited clone; the result keeps its own ID. A test result has
        /// no attributes, so the materialization changes nothing here.
        /// </summary>
        public void CopyFrom(TestResult source, AttributeMaterialization materialization)
        {
            Name = source.Name;
            ShortName = source.ShortName;
            Mode = source.Mode;
            ImageKey = source.ImageKey;
            Image = source.Image;
            IsSelectableByEndUser = source.IsSelectableByEndUser;
            OrderPosition = source.OrderPosition;
            TextColorInfo.Color = source.TextColorInfo.Color;
            ChartColorInfo.Color = source.ChartColorInfo.Color;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            ShortName = DBHelper.ReadFieldString(row["ShortName"]);
            Mode = DBHelper.ReadField(row["Mode"], TestResultMode.Empty);
            ImageKey = DBHelper.ReadFieldString(row["ImageKey"]);
            IsSelectableByEndUser = DBHelper.ReadField(row["IsSelectableByEndUser"], true);
            TextColorInfo.ColorHtml = DBHelper.ReadFieldString(row["TextColor"]);
            ChartColorInfo.ColorHtml = DBHelper.ReadFieldString(row["ChartColor"]);
            Image = ReadImage(row["Image"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["ShortName"] = DBHelper.WriteField(ShortName);
            row["Mode"] = (int)Mode;
            row["ImageKey"] = DBHelper.WriteField(ImageKey);
            row["IsSelectableByEndUser"] = IsSelectableByEndUser;
            row["TextColor"] = TextColorInfo.ColorHtml;
            row["ChartColor"] = ChartColorInfo.ColorHtml;
            row["Image"] = WriteImage(Image);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
