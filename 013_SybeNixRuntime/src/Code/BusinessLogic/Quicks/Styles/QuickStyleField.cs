namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One field (column) of a quick style, either for input (test case) or for output (result).
    /// </summary>
    public class QuickStyleField : AttributesObjectBase
    {
        private QuickStyle _quickStyle;

        public int QuickStyleID { get; set; }

        public string Name { get; set; }

        public QuickStyleFieldType FieldType { get; set; }

        public QuickStyleFieldMainType FieldMainType { get; set; }

        public bool IsForInput { get; set; }

        public int OrderPosition { get; set; }

        public string UserReadableFieldType => FieldType.ToString();

        public override string TableName => "QuickStyleFields";

        public override string ShortTableName => "QSF";

        public override string UserReadableObjectType => Resources.QuickStyleField_UserReadableObjectType;

        /// <summary>
        /// The style of the field; one set before the style is stored gives its ID when the field
        /// is stored.
        /// </summary>
        public QuickStyle QuickStyle
        {
            get { return _quickStyle ?? Project.QuickManager.GetQuickStyleByID(QuickStyleID); }
            set
            {
                _quickStyle = value;
                QuickStyleID = value?.ID ?? 0;
            }
        }

        public QuickStyleField Clone() => (QuickStyleField)MemberwiseClone();

        /// <summary>
        /// Takes over the values of an edited clone; the field keeps its own ID. A field has no
        /// attributes, so the materialization changes nothing here.
        /// </summary>
        public void CopyFrom(QuickStyleField source, AttributeMaterialization materialization)
        {
            _quickStyle = source._quickStyle;
            QuickStyleID = source.QuickStyleID;
            Name = source.Name;
            FieldType = source.FieldType;
            FieldMainType = source.FieldMainType;
            IsForInput = source.IsForInput;
            OrderPosition = source.OrderPosition;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            QuickStyleID = DBHelper.ReadField(row["QuickStyleID"], 0);
            Name = DBHelper.ReadFieldString(row["Name"]);
            FieldType = (QuickStyleFieldType)DBHelper.ReadField(row["FieldType"], 0);
            FieldMainType = (QuickStyleFieldMainType)DBHelper.ReadField(row["FieldMainType"], 0);
            IsForInput = DBHelper.ReadField(row["IsForInput"], false);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            if (_quickStyle != null)
            {
                QuickStyleID = _quickStyle.ID;
            }

            row["QuickStyleID"] = DBHelper.WriteField(QuickStyleID);
            row["Name"] = DBHelper.WriteField(Name);
            row["FieldType"] = DBHelper.WriteField((int)FieldType);
            row["FieldMainType"] = DBHelper.WriteField((int)FieldMainType);
            row["IsForInput"] = DBHelper.WriteField(IsForInput);
            row["OrderPosition"] = DBHelper.WriteField(OrderPosition);
        }

        public override string ToString() => Name;
    }
}
