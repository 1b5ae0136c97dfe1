using System.Xml.Serialization;
using SybeNix.Runtime.Code.Localization;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs
{
    /// <summary>
    /// Determines the tfs source field importer type.
    /// </summary>
    public enum TfsImportSourceFieldType
    {
        /// <summary>
        /// Text means a literal value, in addition to Field and Macro as in the spreadsheet import.
        /// </summary>
        Field,
        Macro,
        Text,
    }
}
