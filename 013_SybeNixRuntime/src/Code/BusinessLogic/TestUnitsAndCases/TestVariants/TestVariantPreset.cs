namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named set of value combinations; a new test case gets one variant per combination.
    /// </summary>
    public class TestVariantPreset : TestVariantsObjectBase
    {
        /// <summary>
        /// The value groups of a copy not stored yet, each with its values, stored with it.
        /// </summary>
        private List<KeyValuePair<TestVariantPresetValueGroup, TestVariantPresetValue[]>> _clonedGroups;

        public string Name { get; set; }

        public string UICategoryName { get; set; }

        public override string TableName => "TestVariantPresets";

        public override string ShortTableName => "TVP";

        public override string UserReadableObjectType => Resources.TestVariantPreset_UserReadableObjectType;

        public TestVariantPresetValueGroupCollection PresetValueGroups =>
            IsEmpty ? new TestVariantPresetValueGroupCollection() : Project.TestVariantManager.GetTestVariantPresetValueGroups(this);

        /// <summary>
        /// How many value groups it has, as the presets list shows.
        /// </summary>
        public int PresetValueGroupsCount => PresetValueGroups.Count;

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

        /// <summary>
        /// A copy not stored yet with copies of the value groups and their values; storing it
        /// stores them with it and leaves this preset as it is.
        /// </summary>
        public TestVariantPreset DeepClone()
        {
            var manager = Project.TestVariantManager;
            var clone = manager.CreateNewTestVariantPreset();
            clone.Name = Name;
            clone.UICategoryName = UICategoryName;
            clone._clonedGroups = PresetValueGroups.Select(group =>
            {
                var groupClone = manager.CreateNewTestVariantPresetValueGroup();
                groupClone.OrderPosition = group.OrderPosition;
                groupClone.IsPrimary = group.IsPrimary;
                return new KeyValuePair<TestVariantPresetValueGroup, TestVariantPresetValue[]>(groupClone, group.PresetValues.Select(value =>
                {
                    var valueClone = manager.CreateNewTestVariantPresetValue();
                    valueClone.TestVariantValueID = value.TestVariantValueID;
                    return valueClone;
                }).ToArray());
            }).ToList();
            return clone;
        }

        public override void Store()
        {
            base.Store();
            var clonedGroups = _clonedGroups;
            _clonedGroups = null;
            foreach (var pair in clonedGroups ?? new List<KeyValuePair<TestVariantPresetValueGroup, TestVariantPresetValue[]>>())
            {
                pair.Key.Preset = this;
                pair.Key.Store();
                foreach (var value in pair.Value)
                {
                    value.TestVariantPresetValueGroup = pair.Key;
                    value.Store();
                }
            }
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
