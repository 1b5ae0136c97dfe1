/*
 * Outcome object returned by the cross-project import; it declares no members.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Project
{
    class ImportFromOtherProjectResult
    {
    }
}
