/*
 * Serves a project's test results from one cached list, sorted as stored, and answers lookups by
 * ID, name or mode from that list. Lookups never return null: when nothing matches they fall back
 * to the empty result. A mode with no stored result gets an unstored result, which is built once
 * and kept in the same cache under a key for that mode.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    using System;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// The test results of one project, in their order.
    /// </summary>
    public class TestResultManager : DBObjectsManagerBase
    {
        /// <summary>
        /// Serves as the cache table key for both the full list and the per-mode results.
        /// </summary>
        private const string TableName = "TestResults";

        public TestResultManager(Project project)
            : base(project)
        {
        }

        public TestResult CreateNewTestResult()
        {
            // Only ties the result to this manager; nothing is stored here.
            return new TestResult { OwningManager = this };
        }

        public TestResultCollection GetAllTestResults()
        {
            // The loader runs only when the cache has no entry. Ties in OrderPosition fall back to
            // ID, so positions 1, 1, 0 with IDs 5, 3, 9 come out as 9, 3, 5.
            return Project.ApplicationCacheManager.GetOrAdd(TableName, "TestResults#All", () => new TestResultCollection(
                LoadArrayFromTable<TestResult>(Project.DataQuerier.ExecuteTable(
                    "SELECT * FROM [TestResults] ORDER BY [OrderPosition], [ID]", new DataCacheInformation(TableName)))));
        }

        public TestResult GetTestResultByID(int id)
        {
            // IDs of 0 or below skip the list, and an unknown positive ID also gives the empty
            // result.
            return id > 0 ? GetAllTestResults().GetByID(id) ?? TestResult.GetEmpty(Project) : TestResult.GetEmpty(Project);
        }

        /// <summary>
        /// The result of that name, else the empty result (whose name it may be).
        /// </summary>
        public TestResult GetTestResultByName(string name)
        {
            // Matching ignores case, so "passed" finds "Passed", and among duplicate names the
            // first in list order wins.
            return GetAllTestResults().FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)) ??
                   TestResult.GetEmpty(Project);
        }

        /// <summary>
        /// The first result of the mode; where the project has none, one not stored, named after
        /// the mode.
        /// </summary>
        public TestResult GetTestResultByMode(TestResultMode mode)
        {
            if (mode == TestResultMode.Empty)
            {
                return TestResult.GetEmpty(Project);
            }

            // Takes the first stored result of the mode in list order. Otherwise the key, for
            // example "TestResults#ModeFailure", makes repeated calls return the same unstored
            // object; Partially takes its name from a resource and every other mode from the enum
            // description.
            return GetAllTestResults().FirstOrDefault(r => r.Mode == mode) ??
                   Project.ApplicationCacheManager.GetOrAdd(TableName, "TestResults#Mode" + mode, () => new TestResult
                   {
                       OwningManager = this,
                       Name = mode == TestResultMode.Partially
                           ? Properties.Resources.TestRunManager_AutoGeneratePartialResult_Partially
                           : Ralvenor.VoyagerLibrary.Tools.StringHelper.GetEnumDescription(mode),
                       ShortName = string.Empty,
                       Mode = mode
                   });
        }
    }
}
