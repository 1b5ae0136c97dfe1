namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;

    /// <summary>
    /// The result that stands for a set of results, with how often each result occurs in it.
    /// </summary>
    public class TestResultCumulationInfo
    {
        private TestResultCumulationInfo(TestResult testResult, IList<TestResult> results)
        {
            TestResult = testResult;
            Counts = results.GroupBy(r => r).ToDictionary(g => g.Key, g => g.Count());
            TotalCount = results.Count;
            Created = DateTime.Now;
        }

        public TestResult TestResult { get; }

        public IDictionary<TestResult, int> Counts { get; }

        public int TotalCount { get; }

        public DateTime Created { get; }

        public int GetCount(TestResultMode mode)
        {
            return Counts.Where(pair => pair.Key.Mode == mode).Sum(pair => pair.Value);
        }

        public static TestResultCumulationInfo Create(TestResult testResult)
        {
            return new TestResultCumulationInfo(testResult, new[] { testResult });
        }

        /// <summary>
        /// One result for many: results not given are left out (UnknownIsOk) or taken as failed
        /// (UnknownIsError), "not applicable" ones count only where all are so; then results of one mode
        /// give the first of them, any failure makes the worst failure stand, and any other mix
        /// (passed next to partial or not given) makes it partial.
        /// </summary>
        public static TestResultCumulationInfo Cumulate(Project project, IEnumerable<TestResult> results, TestRunCumulationMode mode)
        {
            var all = results.Select(r => r ?? TestResult.GetEmpty(project)).ToList();
            var manager = project.TestResultManager;
            var weighed = all.Select(r => r.Mode == TestResultMode.Empty && mode == TestRunCumulationMode.UnknownIsError
                    ? manager.GetTestResultByMode(TestResultMode.Failure)
                    : r)
                .Where(r => r.Mode != TestResultMode.Empty || mode != TestRunCumulationMode.UnknownIsOk)
                .ToList();
            if (weighed.Any(r => r.Mode != TestResultMode.None))
            {
                weighed.RemoveAll(r => r.Mode == TestResultMode.None);
            }

            TestResult result;
            if (weighed.Count == 0)
            {
                result = TestResult.GetEmpty(project);
            }
            else if (weighed.Select(r => r.Mode).Distinct().Count() == 1)
            {
                result = weighed.OrderBy(r => r.OrderPosition).First();
            }
            else if (weighed.Any(r => r.Mode == TestResultMode.Failure))
            {
                result = weighed.Where(r => r.Mode == TestResultMode.Failure).OrderBy(r => r.OrderPosition).First();
            }
            else
            {
                result = manager.GetTestResultByMode(TestResultMode.Partially);
            }

            return new TestResultCumulationInfo(result, all);
        }
    }
}
