/*
 * Converts a DataTable to an indented XML string wrapped in a data root element, and reads such a
 * string back into a new table named MyTable.
 */
namespace SybeNix.ReportingHelpers;

using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public static class TableHelpers
{
    public static string SerializeTableToString(this DataTable table)
    {
        // https://stackoverflow.com/a/8015236/653981

        if (table == null)
        {
            return null;
        }

        XmlWriterSettings xwsettings = new XmlWriterSettings()
        {
            Indent = true
        };

        using (StringWriter sw = new StringWriter())
        using (XmlWriter xw = XmlWriter.Create(sw, xwsettings))
        {
            // This overwrites the caller's table name, so the output always carries MyTable, the
            // name DeserializeTableFromString gives its new table.
            table.TableName = "MyTable"; // apparently needed for .DeserializeTable()

            // https://stackoverflow.com/a/16218073
            xw.WriteStartDocument();
            // The data element gives the table's WriteXml output a single enclosing root.
            xw.WriteStartElement("data");
            ((IXmlSerializable)table).WriteXml(xw);
            xw.WriteEndElement();
            xw.WriteEndDocument();
            xw.Flush();
            // Closing the XmlWriter first moves all buffered output into the StringWriter before
            // its text is read.
            xw.Close();
            sw.Flush();
            return sw.ToString();
        }
    }

    public static DataTable DeserializeTableFromString(string serialized)
    {
        // https://stackoverflow.com/a/16218073
        // https://stackoverflow.com/a/35462002/653981

        if (string.IsNullOrWhiteSpace(serialized))
        {
            // Null, empty or whitespace-only input yields null rather than an exception.
            return null;
        }

        XmlReaderSettings xrsettings = new XmlReaderSettings()
        {
            // .Unspecified resultiert in rohem Text unter CodeQL-Analyse, .Prohibit stattdessen
            // https://learn.microsoft.com/en-us/dotnet/api/system.xml.dtdprocessing?view=net-6.0
            DtdProcessing = DtdProcessing.Prohibit,
            XmlResolver = null,
        };
        using (StringReader sr = new StringReader(serialized))
        using (XmlReader xr = XmlReader.Create(sr, xrsettings))
        {
            DataTable dt = new DataTable("MyTable");
            ((IXmlSerializable)dt).ReadXml(xr);
            return dt;
        }
    }
}
