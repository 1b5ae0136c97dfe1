/*
 * Links a test case variant to one test variant value through two IDs and stores that pair as a
 * row. The variant link also keeps the object, so a value created for a variant that is not stored
 * yet takes the variant's ID only when the value itself is stored.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// The value a test case variant takes in one test variant, e.g. "Browser: Firefox".
    /// </summary>
    public class TestCaseVariantValue : TestVariantsObjectBase
    {
        /// <summary>
        /// The variant set through the property. Store(DataRow) reads its ID again at write time.
        /// </summary>
        private TestCaseVariant _testCaseVariant;

        public int TestCaseVariantID { get; set; }

        public int TestVariantValueID { get; set; }

        public override string TableName => "TestCaseVariantValues";

        public override string ShortTableName => "TCVV";

        public override string UserReadableObjectType => Resources.TestCaseVariantValue_UserReadableObjectType;

        public TestVariantValue TestVariantValue
        {
            // The value is looked up by ID on every read and is not held here. Setting null stores
            // 0.
            get { return Project.TestVariantManager.GetTestVariantValueByID(TestVariantValueID); }
            set { TestVariantValueID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The variant that has the value; one set before the variant is stored gives its ID when
        /// the value is stored.
        /// </summary>
        public TestCaseVariant TestCaseVariant
        {
            // Without a held object, the variant is looked up by ID on each read, with no guard
            // for an ID of 0.
            get { return _testCaseVariant ?? Project.TestCaseManager.GetTestCaseVariantByID(TestCaseVariantID); }
            set
            {
                _testCaseVariant = value;
                TestCaseVariantID = value?.ID ?? 0;
            }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            TestCaseVariantID = DBHelper.ReadField(row["TestCaseVariantID"], 0);
            TestVariantValueID = DBHelper.ReadField(row["TestVariantValueID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            // Runs after the base columns are written and before this class's columns, so the
            // variant's current ID lands in the row. For example, a variant that received ID 40
            // after it was assigned here is written as 40, not as the ID it had when assigned.
            if (_testCaseVariant != null)
            {
                TestCaseVariantID = _testCaseVariant.ID;
            }

            row["TestCaseVariantID"] = DBHelper.WriteField(TestCaseVariantID);
            row["TestVariantValueID"] = DBHelper.WriteField(TestVariantValueID);
        }
    }
}
