/*
 * Stores settings named after a source field, a destination field and text options such as
 * trimming and HTML encoding, and round-trips them through one XML element. ToXml appends an
 * `info` element under a given parent and writes each setting as an attribute, and FromXml reads
 * the same attribute names back into the fields. Enums are stored as their integer values, and the
 * nullable style field type uses -1 for no value. Both methods must keep the same names and
 * encodings, or saved XML will no longer load back the same.
 */
using System.Globalization;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    /// <summary>
    /// Nothing here checks the values, so any combination of source and destination settings can be
    /// set and serialized.
    /// </summary>
    public class ExcelImportAssociationInformation
    {
        public ExcelImportAssociationInformation()
        {
        }

        /// <summary>
        /// Trim and HTML encoding start as true and the other flags start as false; FromXml passes
        /// these current values to XmlHelper.ReadAttribute as its third argument.
        /// </summary>
        private bool _wantHtmlEncode = true;
        private bool _wantTrim = true;
        private string _destinationAttributeName;
        private int _destinationQuickStyleFieldID;
        /// <summary>
        /// Null means no style field type; this is the only setting with a separate none value,
        /// which is written as -1.
        /// </summary>
        private AttributeStyleFieldType? _destinationAttributeStyleFieldType;

        private ExcelImportDestinationFieldType _destinationFieldType;
        private string _sourceFieldName;
        private string _sourceQuickGroupFieldName;
        private ExcelImportSourceFieldType _sourceFieldType;
        private bool _wantConvertLineBreaksToHtml;
        private bool _wantDetectUrls;

        public bool WantTrim
        {
            get { return _wantTrim; }
            set { _wantTrim = value; }
        }

        public bool WantHtmlEncode
        {
            get { return _wantHtmlEncode; }
            set { _wantHtmlEncode = value; }
        }

        public bool WantConvertLineBreaksToHtml
        {
            get { return _wantConvertLineBreaksToHtml; }
            set { _wantConvertLineBreaksToHtml = value; }
        }

        public bool WantDetectUrls
        {
            get { return _wantDetectUrls; }
            set { _wantDetectUrls = value; }
        }

        public string SourceFieldName
        {
            get { return _sourceFieldName; }
            set { _sourceFieldName = value; }
        }

        public string SourceQuickGroupFieldName
        {
            get { return _sourceQuickGroupFieldName; }
            set { _sourceQuickGroupFieldName = value; }
        }

        public ExcelImportDestinationFieldType DestinationFieldType
        {
            get { return _destinationFieldType; }
            set { _destinationFieldType = value; }
        }

        public ExcelImportSourceFieldType SourceFieldType
        {
            get { return _sourceFieldType; }
            set { _sourceFieldType = value; }
        }

        public AttributeStyleFieldType? DestinationAttributeStyleFieldType
        {
            get { return _destinationAttributeStyleFieldType; }
            set { _destinationAttributeStyleFieldType = value; }
        }

        public string DestinationAttributeName
        {
            get { return _destinationAttributeName; }
            set { _destinationAttributeName = value; }
        }

        public int DestinationQuickStyleFieldID
        {
            get { return _destinationQuickStyleFieldID; }
            set { _destinationQuickStyleFieldID = value; }
        }

        /// <summary>
        /// Appends one `info` element under parentNode and writes all eleven settings to it as
        /// attributes. If parentNode has no owner document, nothing is written and no error is
        /// raised; OwnerDocument is null when parentNode is an XmlDocument.
        /// </summary>
        internal void ToXml(XmlElement parentNode)
        {
            var doc = parentNode.OwnerDocument;

            if (doc != null)
            {
                var node = doc.CreateElement("info");
                parentNode.AppendChild(node);

                var nodeAttribute = doc.CreateAttribute("wantTrim");
                node.Attributes.Append(nodeAttribute);
                // bool.ToString gives "True" or "False" whatever culture is passed, so these
                // attributes read the same on every machine.
                nodeAttribute.Value = WantTrim.ToString(CultureInfo.InvariantCulture);

                nodeAttribute = doc.CreateAttribute("wantHtmlEncode");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = WantHtmlEncode.ToString(CultureInfo.InvariantCulture);

                nodeAttribute = doc.CreateAttribute("wantConvertLineBreaksToHtml");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = WantConvertLineBreaksToHtml.ToString(CultureInfo.InvariantCulture);

                nodeAttribute = doc.CreateAttribute("wantDetectUrls");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = WantDetectUrls.ToString(CultureInfo.InvariantCulture);
                
                nodeAttribute = doc.CreateAttribute("sourceFieldName");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = SourceFieldName;

                nodeAttribute = doc.CreateAttribute("sourceQuickGroupFieldName");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = _sourceQuickGroupFieldName;

                nodeAttribute = doc.CreateAttribute("destinationAttributeName");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = DestinationAttributeName;

                nodeAttribute = doc.CreateAttribute("destinationQuickStyleFieldID");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = _destinationQuickStyleFieldID.ToString(CultureInfo.InvariantCulture);

                nodeAttribute = doc.CreateAttribute("destinationFieldType");
                node.Attributes.Append(nodeAttribute);
                // Enums are written as integers, not names, so renumbering a member of either enum
                // changes what older saved XML loads as.
                nodeAttribute.Value = ((int)DestinationFieldType).ToString(CultureInfo.InvariantCulture);

                nodeAttribute = doc.CreateAttribute("sourceFieldType");
                node.Attributes.Append(nodeAttribute);
                nodeAttribute.Value = ((int)SourceFieldType).ToString(CultureInfo.InvariantCulture);

                nodeAttribute = doc.CreateAttribute("attributeStyleFieldType");
                node.Attributes.Append(nodeAttribute);
                // Null becomes "-1", and a set value becomes its integer; for example, a member
                // with value 2 is written as "2".
                nodeAttribute.Value = !DestinationAttributeStyleFieldType.HasValue ? "-1" : ((int) DestinationAttributeStyleFieldType.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Attributes are matched by name, so their order does not matter. If node has no attribute
        /// collection, which is the case for non-element nodes, every field keeps its current
        /// value.
        /// </summary>
        internal void FromXml(XmlNode node)
        {
            if (node.Attributes != null)
            {
                // Each call passes the field's current value as the third argument, so a new
                // instance hands the helper its initial values, such as true for trim and HTML
                // encoding.
                XmlHelper.ReadAttribute(out _wantHtmlEncode, node.Attributes["wantHtmlEncode"],
                    _wantHtmlEncode);
                XmlHelper.ReadAttribute(out _wantTrim, node.Attributes["wantTrim"],
                    _wantTrim);
                XmlHelper.ReadAttribute(out _wantConvertLineBreaksToHtml, node.Attributes["wantConvertLineBreaksToHtml"],
                    _wantConvertLineBreaksToHtml);
                XmlHelper.ReadAttribute(out _wantDetectUrls, node.Attributes["wantDetectUrls"],
                    _wantDetectUrls);

                XmlHelper.ReadAttribute(out _sourceFieldName, node.Attributes["sourceFieldName"],
                    _sourceFieldName);
                XmlHelper.ReadAttribute(out _sourceQuickGroupFieldName, node.Attributes["sourceQuickGroupFieldName"],
                    _sourceQuickGroupFieldName);
                XmlHelper.ReadAttribute(out _destinationAttributeName, node.Attributes["destinationAttributeName"],
                    _destinationAttributeName);
                XmlHelper.ReadAttribute(out _destinationQuickStyleFieldID, node.Attributes["destinationQuickStyleFieldID"],
                    _destinationQuickStyleFieldID);

                // The enum attributes are read through one int and then cast, because the out
                // target has to be an int and not the enum type.
                int value;

                XmlHelper.ReadAttribute(out value, node.Attributes["sourceFieldType"],
                    (int)_sourceFieldType);
                _sourceFieldType = (ExcelImportSourceFieldType)value;

                XmlHelper.ReadAttribute(out value, node.Attributes["destinationFieldType"], (int)_destinationFieldType);
                _destinationFieldType = (ExcelImportDestinationFieldType) value;

                // Here the third argument is a fixed -1 and not the current field. Any negative
                // number read maps to null: "-1" gives null, while "0" gives the member with value
                // 0.
                XmlHelper.ReadAttribute(out value, node.Attributes["attributeStyleFieldType"], -1);
                _destinationAttributeStyleFieldType = value >= 0 ? (AttributeStyleFieldType)value : (AttributeStyleFieldType?)null;
            }
        }
    }
}
