namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using System;
    using System.Data;
    using System.Globalization;
    using Newtonsoft.Json;
    using Ralvenor.VoyagerLibrary.Common;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
    using SybeNix.Runtime.Properties;
    using ZetaAsync;

    /// <summary>
    /// One field (column) of a quick style, either for input (test case) or for output (result).
    /// </summary>
    public class QuickStyleField : AttributesObjectBase, IOrderPosition
    {
        private QuickStyle _quickStyle;
        private string _fieldInfoRaw;
        private QuickStyleFieldPropertyGridProviderBase _fieldInfo;

        public int QuickStyleID { get; set; }

        public string Name { get; set; }

        public QuickStyleFieldType FieldType { get; set; }

        public QuickStyleFieldMainType FieldMainType { get; set; }

        /// <summary>
        /// Whether the field is entered with the test case (a step input or the expected result)
        /// rather than while testing; it follows the main type the field edit form sets.
        /// </summary>
        public bool IsForInput => FieldMainType == QuickStyleFieldMainType.Step_Input || FieldMainType == QuickStyleFieldMainType.ExpectedResult;

        public int OrderPosition { get; set; }

        /// <summary>
        /// The settings of the field's type, read from the stored field and written back by Store().
        /// </summary>
        public QuickStyleFieldPropertyGridProviderBase FieldInfo
        {
            get
            {
                var fresh = QuickStyleFieldPropertyGridProviderBase.CreateFor(this);
                if (_fieldInfo == null || _fieldInfo.GetType() != fresh.GetType())
                {
                    if (!string.IsNullOrEmpty(_fieldInfoRaw))
                    {
                        JsonConvert.PopulateObject(_fieldInfoRaw, fresh, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                    }

                    _fieldInfo = fresh;
                }

                return _fieldInfo;
            }
        }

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

        public QuickStyleField Clone()
        {
            var clone = (QuickStyleField)MemberwiseClone();
            clone._fieldInfoRaw = fieldInfoRawNow;
            clone._fieldInfo = null;
            return clone;
        }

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
            OrderPosition = source.OrderPosition;
            _fieldInfoRaw = source.fieldInfoRawNow;
            _fieldInfo = null;
        }

        /// <summary>
        /// A stored cell value for a grid column: empty gives DBNull; with Convert the text becomes
        /// the value of the field's type (an integer, a date, yes/no), else it stays text.
        /// </summary>
        public object ConvertValue(object value, ConvertFormFormatInformation information)
        {
            var text = value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text))
            {
                return DBNull.Value;
            }

            if (!information.Convert)
            {
                return text;
            }

            switch (FieldType)
            {
                case QuickStyleFieldType.NumberInteger:
                    return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? (object)number : DBNull.Value;
                case QuickStyleFieldType.DateSelector:
                    return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? (object)date : DBNull.Value;
                case QuickStyleFieldType.EnumeratedOneSelectCheckBoxes:
                case QuickStyleFieldType.YesNoSwitcher:
                    return ConvertHelper.ToBoolean(text);
                default:
                    return text;
            }
        }

        private string fieldInfoRawNow => _fieldInfo == null ? _fieldInfoRaw : JsonConvert.SerializeObject(_fieldInfo);

        public override void Load(DataRow row)
        {
            base.Load(row);
            QuickStyleID = DBHelper.ReadField(row["QuickStyleID"], 0);
            Name = DBHelper.ReadFieldString(row["Name"]);
            FieldType = (QuickStyleFieldType)DBHelper.ReadField(row["FieldType"], 0);
            FieldMainType = (QuickStyleFieldMainType)DBHelper.ReadField(row["FieldMainType"], 0);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
            _fieldInfoRaw = DBHelper.ReadFieldString(row["FieldInfo"]);
            _fieldInfo = null;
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
            _fieldInfoRaw = fieldInfoRawNow;
            row["FieldInfo"] = DBHelper.WriteField(_fieldInfoRaw);
        }

        /// <summary>
        /// The fields list of the quick style edit form renumbers its rows through this.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation) => Store();

        public override string ToString() => Name;
    }
}
