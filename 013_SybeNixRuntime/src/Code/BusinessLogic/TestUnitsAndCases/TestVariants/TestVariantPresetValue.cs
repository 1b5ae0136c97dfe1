/*
 * A preset value row ties one value group of a preset to one test variant value by their IDs. Load
 * and Store map both IDs to columns next to the base ones. The object properties look each ID up
 * through the project's test variant manager on every get.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One value of a preset's combination.
    /// </summary>
    public class TestVariantPresetValue : TestVariantsObjectBase
    {
        public int TestVariantPresetValueGroupID { get; set; }

        public int TestVariantValueID { get; set; }

        public override string TableName => "TestVariantPresetValues";

        public override string ShortTableName => "TVPV";

        public override string UserReadableObjectType => Resources.TestVariantPresetValue_UserReadableObjectType;

        public TestVariantPresetValueGroup TestVariantPresetValueGroup
        {
            get { return Project.TestVariantManager.GetTestVariantPresetValueGroupByID(TestVariantPresetValueGroupID); }
            // Setting null writes ID 0, the same value Load falls back to. TestVariantPreset.Store
            // sets this only after storing the group, so the group already has its ID.
            set { TestVariantPresetValueGroupID = value?.ID ?? 0; }
        }

        public TestVariantValue TestVariantValue
        {
            get { return Project.TestVariantManager.GetTestVariantValueByID(TestVariantValueID); }
            // TestVariantPreset.DeepClone copies TestVariantValueID directly, so a copied preset
            // value points at the same test variant value as the original.
            set { TestVariantValueID = value?.ID ?? 0; }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            TestVariantPresetValueGroupID = DBHelper.ReadField(row["TestVariantPresetValueGroupID"], 0);
            TestVariantValueID = DBHelper.ReadField(row["TestVariantValueID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["TestVariantPresetValueGroupID"] = DBHelper.WriteField(TestVariantPresetValueGroupID);
            row["TestVariantValueID"] = DBHelper.WriteField(TestVariantValueID);
        }
    }
}
