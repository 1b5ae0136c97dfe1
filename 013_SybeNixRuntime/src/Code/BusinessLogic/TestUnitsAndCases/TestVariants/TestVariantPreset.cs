namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named set of value combinations; a new test case gets one variant per combination.
    /// </summary>
    public class TestVariantPreset : TestVariantsObjectBase
    {
        public string Name { get; set; }

        public string UICategoryName { get; set; }

        public override string TableName => "TestVariantPresets";

        public override string ShortTableName => "TVP";

        public override string UserReadableObjectType => Resources.TestVariantPreset_UserReadableObjectType;

        public TestVariantPresetValueGroupCollection PresetValueGroups =>
            IsEmpty ? new TestVariantPresetValueGroupCollection() : Project.TestVariantManager.GetTestVariantPresetValueGroups(this);

        public void RemoveAllValueGroups()
        {
            foreach (var group in PresetValueGroups)
            {
                group.Delete();
            }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            UICategoryName = DBHelper.ReadFieldString(row["UICategoryName"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["UICategoryName"] = DBHelper.WriteField(UICategoryName);
        }

        public override void Delete()
        {
            RemoveAllValueGroups();
            base.Delete();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
