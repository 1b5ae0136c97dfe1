namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System;
    using System.Data;
    using System.Globalization;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A named value on an object (test unit, test case, ...), optionally of a field of an
    /// attribute style; children of the object inherit it.
    /// </summary>
    public class Attribute : AttributesObjectBase
    {
        private AttributeStyleField _attributeStyleField;

        public Guid UniqueID { get; set; } = Guid.NewGuid();

        /// <summary>
        /// The table name of the object that has the attribute.
        /// </summary>
        public string ObjectType { get; set; }

        public int ObjectID { get; set; }

        public string ObjectHash => AttributeManager.GetObjectHash(ObjectType, ObjectID);

        public int AttributeStyleFieldID { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string UICategoryName { get; set; }

        /// <summary>
        /// Whether the objects below this one take the attribute over when they have none of
        /// that name.
        /// </summary>
        public bool Entail { get; set; } = true;

        /// <summary>
        /// The value as lists show it: a date of a date field in the user's format.
        /// </summary>
        public string ValueFormatted
        {
            get
            {
                DateTime date;
                return AttributeStyleField?.FieldInfo.NetType == typeof(DateTime) &&
                       DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    ? date.ToString(CultureInfo.CurrentCulture)
                    : Value;
            }
        }

        public override string TableName => "Attributes";

        public override string ShortTableName => "ATR";

        public override string UserReadableObjectType => Resources.Attribute_UserReadableObjectType;

        /// <summary>
        /// The object that has the attribute; set it to move the attribute to another object.
        /// </summary>
        public IAttributeAware Object
        {
            get { return Project.AttributeManager.GetObject(ObjectType, ObjectID); }
            set
            {
                var obj = (DBObjectBase)value;
                ObjectType = obj?.TableName;
                ObjectID = obj?.ID ?? 0;
            }
        }

        public IAttributeAware Parent
        {
            get { return Object; }
            set { Object = value; }
        }

        /// <summary>
        /// The style field the attribute is of, if any; setting one takes over its name.
        /// </summary>
        public AttributeStyleField AttributeStyleField
        {
            get
            {
                return _attributeStyleField ?? (AttributeStyleFieldID > 0
                    ? _attributeStyleField = Project.AttributeManager.GetAttributeStyleFieldByID(AttributeStyleFieldID)
                    : null);
            }
            set
            {
                _attributeStyleField = value;
                AttributeStyleFieldID = value?.ID ?? 0;
                if (value != null)
                {
                    Name = value.Name;
                }
            }
        }

        public void ResetUniqueID()
        {
            UniqueID = Guid.NewGuid();
        }

        public Attribute Clone()
        {
            return (Attribute)MemberwiseClone();
        }

        public void CopyFrom(Attribute source)
        {
            ObjectType = source.ObjectType;
            ObjectID = source.ObjectID;
            _attributeStyleField = source._attributeStyleField;
            AttributeStyleFieldID = source.AttributeStyleFieldID;
            Name = source.Name;
            Value = source.Value;
            UICategoryName = source.UICategoryName;
            Entail = source.Entail;
        }

        public bool HasSameContent(Attribute other)
        {
            return AttributeStyleFieldID == other.AttributeStyleFieldID && Name == other.Name && Value == other.Value &&
                   UICategoryName == other.UICategoryName;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            UniqueID = DBHelper.ReadField(row["UniqueID"], Guid.Empty);
            ObjectType = DBHelper.ReadFieldString(row["ObjectType"]);
            ObjectID = DBHelper.ReadField(row["ObjectID"], 0);
            AttributeStyleFieldID = DBHelper.ReadField(row["AttributeStyleFieldID"], 0);
            _attributeStyleField = null;
            Name = DBHelper.ReadFieldString(row["Name"]);
            Value = DBHelper.ReadFieldString(row["Value"]);
            UICategoryName = DBHelper.ReadFieldString(row["UICategoryName"]);
            Entail = DBHelper.ReadField(row["Entail"], true);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            if (_attributeStyleField != null)
            {
                AttributeStyleFieldID = _attributeStyleField.ID;
            }

            row["UniqueID"] = DBHelper.WriteField(UniqueID.ToString());
            row["ObjectType"] = DBHelper.WriteField(ObjectType);
            row["ObjectID"] = DBHelper.WriteField(ObjectID);
            row["AttributeStyleFieldID"] = DBHelper.WriteField(AttributeStyleFieldID);
            row["Name"] = DBHelper.WriteField(Name);
            row["Value"] = DBHelper.WriteField(Value);
            row["UICategoryName"] = DBHelper.WriteField(UICategoryName);
            row["Entail"] = DBHelper.WriteField(Entail);
        }
    }
}
