/*
 * Kind of source a bug tracker import value comes from: a field, a macro or text.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    public enum BugTrackerImportIntoTestCasesSourceFieldType
    {
        Field,
        Macro,
        Text,
    }
}
