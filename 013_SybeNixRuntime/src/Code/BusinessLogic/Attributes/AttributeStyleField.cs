namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;
    using ZetaAsync;

    /// <summary>
    /// One field of an attribute style, e.g. "Priority" as a select field.
    /// </summary>
    public class AttributeStyleField : AttributesObjectBase, IOrderPosition
    {
        private AttributeStyle _attributeStyle;

        public int AttributeStyleID { get; set; }

        public string Name { get; set; }

        public AttributeStyleFieldType FieldType { get; set; }

        public int OrderPosition { get; set; }

        /// <summary>
        /// A promoted field is edited in the form itself, not in the attribute list.
        /// </summary>
        public bool IsPromoted { get; set; }

        public bool AllowMultipleInstances { get; set; }

        public AttributeStyleFieldInfo FieldInfo => new AttributeStyleFieldInfo(this);

        public string UserReadableFieldType => FieldType.ToString();

        public override string TableName => "AttributeStyleFields";

        public override string ShortTableName => "ASF";

        public override string UserReadableObjectType => Resources.AttributeStyleField_UserReadableObjectType;

        /// <summary>
        /// The style of the field; one set before the style is stored gives its ID when the field
        /// is stored.
        /// </summary>
        public AttributeStyle AttributeStyle
        {
            get { return _attributeStyle ?? Project.AttributeManager.GetAttributeStyleByID(AttributeStyleID); }
            set
            {
                _attributeStyle = value;
                AttributeStyleID = value?.ID ?? 0;
            }
        }

        public AttributeStyleField Clone()
        {
            return (AttributeStyleField)MemberwiseClone();
        }

        /// <summary>
        /// Takes over the values of an edited clone; the field keeps its own ID.
        /// </summary>
        public void CopyFrom(AttributeStyleField source)
        {
            _attributeStyle = source._attributeStyle;
            AttributeStyleID = source.AttributeStyleID;
            Name = source.Name;
            FieldType = source.FieldType;
            OrderPosition = source.OrderPosition;
            IsPromoted = source.IsPromoted;
            AllowMultipleInstances = source.AllowMultipleInstances;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            AttributeStyleID = DBHelper.ReadField(row["AttributeStyleID"], 0);
            Name = DBHelper.ReadFieldString(row["Name"]);
            FieldType = (AttributeStyleFieldType)DBHelper.ReadField(row["FieldType"], 0);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
            IsPromoted = DBHelper.ReadField(row["IsPromoted"], false);
            AllowMultipleInstances = DBHelper.ReadField(row["AllowMultipleInstances"], false);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            if (_attributeStyle != null)
            {
                AttributeStyleID = _attributeStyle.ID;
            }

            row["AttributeStyleID"] = DBHelper.WriteField(AttributeStyleID);
            row["Name"] = DBHelper.WriteField(Name);
            row["FieldType"] = DBHelper.WriteField((int)FieldType);
            row["OrderPosition"] = DBHelper.WriteField(OrderPosition);
            row["IsPromoted"] = DBHelper.WriteField(IsPromoted);
            row["AllowMultipleInstances"] = DBHelper.WriteField(AllowMultipleInstances);
        }

        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            Store();
        }
    }
}
