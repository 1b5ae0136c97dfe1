/*
 * Links a planned variant to one test variant value by two IDs in a RunnableTestCaseVariantValues
 * row; planned variants create these rows when values are added and delete them when the variant
 * is deleted.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One value of a test variant (a browser, a language, ...) that a planned variant is for.
    /// </summary>
    public class PlannedTestCaseVariantValue : TestPlansAndRunsObjectBase
    {
        public int PlannedTestCaseVariantID { get; set; }

        public int TestVariantValueID { get; set; }

        /// <summary>
        /// Looked up through the test variant manager on each read; the variant's property grid
        /// code drops values for which this gives null.
        /// </summary>
        public TestVariantValue TestVariantValue => Project.TestVariantManager.GetTestVariantValueByID(TestVariantValueID);

        public override string TableName => "RunnableTestCaseVariantValues";

        /// <summary>
        /// Uses the same user-readable type name as the planned variant.
        /// </summary>
        public override string UserReadableObjectType => Resources.PlannedTestCaseVariant_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            // Missing or null IDs read as 0.
            PlannedTestCaseVariantID = DBHelper.ReadField(row["RunnableTestCaseVariantID"], 0);
            TestVariantValueID = DBHelper.ReadField(row["TestVariantValueID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["RunnableTestCaseVariantID"] = WriteID(PlannedTestCaseVariantID);
            row["TestVariantValueID"] = WriteID(TestVariantValueID);
        }
    }
}
