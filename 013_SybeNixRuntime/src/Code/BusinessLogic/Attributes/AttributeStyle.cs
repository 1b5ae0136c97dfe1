namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.Sys;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named set of fields that attributes are created from.
    /// </summary>
    public class AttributeStyle : AttributesObjectBase
    {
        public string Name { get; set; }

        public string UICategoryName { get; set; }

        public string Description { get; set; }

        public override string TableName => "AttributeStyles";

        public override string ShortTableName => "ATS";

        public override string UserReadableObjectType => Resources.AttributeStyle_UserReadableObjectType;

        public AttributeStyleFieldCollection Fields => Project.AttributeManager.GetAttributeStyleFields(this);

        /// <summary>
        /// The fields that hold a value to show as a column of a list: not hidden ones, labels,
        /// separators or buttons.
        /// </summary>
        public AttributeStyleField[] ListDisplayableFields =>
            Fields.Where(field => field.FieldInfo.IsListDisplayable).ToArray();

        /// <summary>
        /// What the style editor shows besides name, category and description.
        /// </summary>
        public AttributeStyleAdvancedSettings AdvancedSettings => new AttributeStyleAdvancedSettings(this);

        /// <summary>
        /// Throws a <see cref="ValidationException"/> when the style has no name, then runs the
        /// caller's further check.
        /// </summary>
        public void Validate(Action<AttributeStyle> furtherCheck)
        {
            if (string.IsNullOrWhiteSpace(Name))
            {
                throw new ValidationException(Resources.AttributeStyle_Validate_NoName);
            }

            furtherCheck?.Invoke(this);
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Name = DBHelper.ReadFieldString(row["Name"]);
            UICategoryName = DBHelper.ReadFieldString(row["UICategoryName"]);
            Description = DBHelper.ReadFieldString(row["Description"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Name"] = DBHelper.WriteField(Name);
            row["UICategoryName"] = DBHelper.WriteField(UICategoryName);
            row["Description"] = DBHelper.WriteField(Description);
        }

        /// <summary>
        /// Deletes the style with its fields.
        /// </summary>
        public override void Delete()
        {
            if (!IsNullOrEmpty(this))
            {
                foreach (var field in Fields)
                {
                    field.Delete();
                }
            }

            base.Delete();
        }
    }
}
