/*
 * A row of the QuickStyles table. Load and Store map Name and the ResultColumnsComeFirst flag,
 * which lives in AdvancedSettings. Fields are not held by the object; they are queried through the
 * project's QuickManager whenever they are read.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named set of fields that make the columns of the quick grids of test cases and results.
    /// </summary>
    public class QuickStyle : AttributesObjectBase
    {
        public string Name { get; set; }

        public QuickStyleAdvancedSettings AdvancedSettings { get; } = new QuickStyleAdvancedSettings();

        /// <summary>
        /// Each read runs a new query, so code that loops over the fields should read this once.
        /// </summary>
        public QuickStyleFieldCollection Fields => Project.QuickManager.GetQuickStyleFields(this);

        public override string TableName => "QuickStyles";

        public override string ShortTableName => "QS";

        public override string UserReadableObjectType => Resources.QuickStyle_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            // A database null reads as false.
            AdvancedSettings.ResultColumnsComeFirst = DBHelper.ReadField(row["ResultColumnsComeFirst"], false);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["ResultColumnsComeFirst"] = AdvancedSettings.ResultColumnsComeFirst;
        }

        /// <summary>
        /// Deletes the style with its fields.
        /// </summary>
        public override void Delete()
        {
            // An empty style skips the field lookup but still reaches base.Delete; otherwise every
            // field is deleted before the style row.
            if (!IsNullOrEmpty(this))
            {
                foreach (var field in Fields)
                {
                    field.Delete();
                }
            }

            base.Delete();
        }

        /// <summary>
        /// Returns Name as it stands, so it can be null.
        /// </summary>
        public override string ToString() => Name;
    }
}
