/*
 * A value group row is one combination of a preset: it points at its preset by ID, holds its place
 * in the order and whether it is the primary one, and owns the preset values that carry its ID.
 * Load and Store map these fields to columns, and Delete removes the values before the group.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One combination of a preset: the values that one test case variant gets.
    /// </summary>
    public class TestVariantPresetValueGroup : TestVariantsObjectBase
    {
        public int TestVariantPresetID { get; set; }

        public int OrderPosition { get; set; }

        public bool IsPrimary { get; set; }

        public override string TableName => "TestVariantPresetValueGroups";

        public override string ShortTableName => "TVPG";

        public override string UserReadableObjectType => Resources.TestVariantPresetValueGroup_UserReadableObjectType;

        public TestVariantPreset Preset
        {
            get { return Project.TestVariantManager.GetTestVariantPresetByID(TestVariantPresetID); }
            // A null preset writes ID 0. TestVariantPreset.Store sets this on each copied group
            // before storing it.
            set { TestVariantPresetID = value?.ID ?? 0; }
        }

        /// <summary>
        /// A group that IsEmpty gets a new empty collection instead of a query, so a group copied
        /// by TestVariantPreset.DeepClone lists no values until it is stored.
        /// </summary>
        public TestVariantPresetValueCollection PresetValues =>
            IsEmpty ? new TestVariantPresetValueCollection() : Project.TestVariantManager.GetTestVariantPresetValues(this);

        public override void Load(DataRow row)
        {
            base.Load(row);
            TestVariantPresetID = DBHelper.ReadField(row["TestVariantPresetID"], 0);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
            IsPrimary = DBHelper.ReadField(row["IsPrimary"], false);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["TestVariantPresetID"] = DBHelper.WriteField(TestVariantPresetID);
            row["OrderPosition"] = DBHelper.WriteField(OrderPosition);
            row["IsPrimary"] = DBHelper.WriteField(IsPrimary);
        }

        public override void Delete()
        {
            // Its values are deleted first, so no preset value is left naming a deleted group.
            // TestVariantPreset.Delete relies on this through RemoveAllValueGroups.
            foreach (var value in PresetValues)
            {
                value.Delete();
            }

            base.Delete();
        }
    }
}
