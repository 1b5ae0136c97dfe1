namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Data;

    /// <summary>
    /// Writes a table with its schema to an XML file and reads it back, columns and types included.
    /// </summary>
    public static class DataTableXmlExporterImporter
    {
        public static void ExportDataTableToXmlFile(DataTable table, string filePath)
        {
            if (string.IsNullOrEmpty(table.TableName))
            {
                table.TableName = "Table";
            }

            table.WriteXml(filePath, XmlWriteMode.WriteSchema);
        }

        public static DataTable ImportDataTableFromXmlFile(string filePath)
        {
            var table = new DataTable();
            table.ReadXml(filePath);
            return table;
        }
    }
}
