using System;
using System.Globalization;
using System.Xml;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// Reads typed values from XML attributes, giving the fallback where the attribute is missing
    /// or its text does not convert.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// An empty document that resolves no external entities.
        /// </summary>
        public static XmlDocument CreateDocument() => new XmlDocument { XmlResolver = null };

        public static void ReadAttribute(out string value, XmlAttribute attribute, string fallback = null)
        {
            value = attribute == null ? fallback : attribute.Value;
        }

        public static void ReadAttribute(out int value, XmlAttribute attribute, int fallback = 0)
        {
            value = attribute != null && int.TryParse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : fallback;
        }

        public static void ReadAttribute(out bool value, XmlAttribute attribute, bool fallback = false)
        {
            value = attribute == null ? fallback : ConvertHelper.ToBoolean(attribute.Value, fallback);
        }

        public static void ReadAttribute(out DateTime value, XmlAttribute attribute, DateTime fallback = default(DateTime))
        {
            value = attribute != null &&
                    DateTime.TryParse(attribute.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var d)
                ? d
                : fallback;
        }
    }
}
