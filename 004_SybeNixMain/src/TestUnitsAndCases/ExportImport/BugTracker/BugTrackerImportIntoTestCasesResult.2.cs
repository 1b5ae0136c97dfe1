/*
 * Sums the failed and successful counts from one or more BatchUpdateResults into running totals,
 * and holds an Exception for the import run.
 */
using System;
using SybeNix.Main.Helper.DevExpress;
using Ralvenor.VoyagerLibrary.Common;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    public class BugTrackerImportIntoTestCasesResult
    {
        public int FailedCount { get; set; }
        public int SuccessCount { get; set; }
        public Exception Exception { get; set; }

        public void Count(BatchUpdateResults batchUpdateResults)
        {
            FailedCount += batchUpdateResults.FailedResultsCount;
            SuccessCount += batchUpdateResults.SuccessResultsCount;
        }
    }
}
