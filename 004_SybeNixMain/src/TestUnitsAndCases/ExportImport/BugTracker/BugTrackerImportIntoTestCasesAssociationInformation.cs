/*
 * Holds one field association of a bug tracker import and stores it as the attributes of a single
 * "info" element. ToXml appends that element under a parent that the owning collection supplies.
 * FromXml reads the element back, and each property's current value is the fallback for a missing
 * attribute. Enums are stored as their integer values, and numbers and flags are written with the
 * invariant culture, so the stored text does not depend on the user's regional settings.
 */
using System.Globalization;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    /// <summary>
    /// Which issue field (or macro or fixed text) goes into which part of an imported test case,
    /// and how its text is prepared; kept as one "info" element.
    /// </summary>
    public class BugTrackerImportIntoTestCasesAssociationInformation
    {
        public string SourceFieldName { get; set; }

        public BugTrackerImportIntoTestCasesSourceFieldType SourceFieldType { get; set; }

        public BugTrackerImportIntoTestCasesDestinationFieldType DestinationFieldType { get; set; }

        public AttributeStyleFieldType DestinationAttributeStyleFieldType { get; set; }

        public string DestinationAttributeName { get; set; }

        public int DestinationQuickStyleFieldID { get; set; }

        /// <summary>
        /// For a quick-row destination: the issue field whose equal values gather issues into the
        /// rows of one test case.
        /// </summary>
        public string SourceQuickGroupFieldName { get; set; }

        /// <summary>
        /// The four text-preparation flags start as true, so a freshly created association that
        /// reads an element lacking these attributes ends up with all of them on.
        /// </summary>
        public bool WantTrim { get; set; } = true;

        public bool WantHtmlEncode { get; set; } = true;

        public bool WantDetectUrls { get; set; } = true;

        public bool WantConvertLineBreaksToHtml { get; set; } = true;

        internal void ToXml(XmlElement parentNode)
        {
            var doc = parentNode.OwnerDocument;
            // No element can be created without an owner document, so in that case nothing is
            // written and the parent is left unchanged.
            if (doc == null)
            {
                return;
            }

            var info = doc.CreateElement("info");
            parentNode.AppendChild(info);
            // Local helper that creates a named attribute and appends it to the new info element;
            // every property below goes through it, so all attribute names are set here.
            void write(string name, string value)
            {
                var attribute = doc.CreateAttribute(name);
                attribute.Value = value;
                info.Attributes.Append(attribute);
            }

            write("sourceFieldName", SourceFieldName);
            // Enum values are stored as plain integers, so reordering or renumbering enum members
            // changes the meaning of already stored associations.
            write("sourceFieldType", ((int)SourceFieldType).ToString(CultureInfo.InvariantCulture));
            write("destinationFieldType", ((int)DestinationFieldType).ToString(CultureInfo.InvariantCulture));
            write("attributeStyleFieldType", ((int)DestinationAttributeStyleFieldType).ToString(CultureInfo.InvariantCulture));
            write("destinationAttributeName", DestinationAttributeName);
            write("destinationQuickStyleFieldID", DestinationQuickStyleFieldID.ToString(CultureInfo.InvariantCulture));
            write("sourceQuickGroupFieldName", SourceQuickGroupFieldName);
            // The flags are written as "True" or "False", which is the form the flag reads in
            // FromXml must accept.
            write("wantTrim", WantTrim.ToString(CultureInfo.InvariantCulture));
            write("wantHtmlEncode", WantHtmlEncode.ToString(CultureInfo.InvariantCulture));
            write("wantDetectUrls", WantDetectUrls.ToString(CultureInfo.InvariantCulture));
            write("wantConvertLineBreaksToHtml", WantConvertLineBreaksToHtml.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Missing attributes keep the current values.
        /// </summary>
        internal void FromXml(XmlNode node)
        {
            var attributes = node.Attributes;
            // Nodes without an attribute collection leave every property at its current value.
            if (attributes == null)
            {
                return;
            }

            // Each read passes the property's present value as the fallback, which is how a
            // missing attribute keeps the current value; the reads are independent, so their order
            // does not matter.
            XmlHelper.ReadAttribute(out string text, attributes["sourceFieldName"], SourceFieldName);
            SourceFieldName = text;
            XmlHelper.ReadAttribute(out text, attributes["destinationAttributeName"], DestinationAttributeName);
            DestinationAttributeName = text;
            XmlHelper.ReadAttribute(out text, attributes["sourceQuickGroupFieldName"], SourceQuickGroupFieldName);
            SourceQuickGroupFieldName = text;
            XmlHelper.ReadAttribute(out int number, attributes["sourceFieldType"], (int)SourceFieldType);
            // The cast from int to the enum accepts any number, so a stored value with no matching
            // member is kept as that raw value.
            SourceFieldType = (BugTrackerImportIntoTestCasesSourceFieldType)number;
            XmlHelper.ReadAttribute(out number, attributes["destinationFieldType"], (int)DestinationFieldType);
            DestinationFieldType = (BugTrackerImportIntoTestCasesDestinationFieldType)number;
            XmlHelper.ReadAttribute(out number, attributes["attributeStyleFieldType"], (int)DestinationAttributeStyleFieldType);
            DestinationAttributeStyleFieldType = (AttributeStyleFieldType)number;
            XmlHelper.ReadAttribute(out number, attributes["destinationQuickStyleFieldID"], DestinationQuickStyleFieldID);
            DestinationQuickStyleFieldID = number;
            XmlHelper.ReadAttribute(out bool flag, attributes["wantTrim"], WantTrim);
            WantTrim = flag;
            XmlHelper.ReadAttribute(out flag, attributes["wantHtmlEncode"], WantHtmlEncode);
            WantHtmlEncode = flag;
            XmlHelper.ReadAttribute(out flag, attributes["wantDetectUrls"], WantDetectUrls);
            WantDetectUrls = flag;
            XmlHelper.ReadAttribute(out flag, attributes["wantConvertLineBreaksToHtml"], WantConvertLineBreaksToHtml);
            WantConvertLineBreaksToHtml = flag;
        }
    }
}
