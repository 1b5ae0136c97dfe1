
/*
 * Holds a single count of imported issues as an import's result.
 */
namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    class BugTrackerImportIntoTestCasesResult
    {
        public int ImportedIssuesCount { get; set; }
    }
}
