/*
 * Kind of source a TFS import value comes from: a field, a macro or text.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs
{
    public enum TfsImportSourceFieldType
    {
        Field,
        Macro,
        Text,
    }
}
