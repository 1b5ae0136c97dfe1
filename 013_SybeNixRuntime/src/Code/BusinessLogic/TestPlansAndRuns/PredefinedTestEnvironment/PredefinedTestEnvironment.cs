namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A test environment the project offers for every test run (an operating system, a
    /// browser, ...); a plan's environments take their names from these.
    /// </summary>
    public class PredefinedTestEnvironment : TestPlansAndRunsObjectBase
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public override string TableName => "PredefinedTestEnvironments";

        public override string UserReadableObjectType => Resources.TestEnvironment_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            Description = DBHelper.ReadFieldString(row["Description"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["Description"] = DBHelper.WriteField(Description);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
