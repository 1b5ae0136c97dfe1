/*
 * Decides whether a test run can be closed by walking every planned test case variant, read
 * without the cache, and checking that each one's result allows closing.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns
{
    public static class TestRunCloseExtensions
    {
        public static bool AreAllPlannedTestCaseResultItemsFilledForClosing(this TestRun testRun, AdHocBusinessLogicCache adHocCache)
        {
            // Cumulation settings stay in force, so the variant set is the one those settings
            // produce.
            var plannedTestCaseVariantsFlat = testRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation
            {
                ItemGetMethod = ItemGetMethod.BypassCache,
                AdHocCache = adHocCache,
                IgnoreTestRunCumulationSettings = false
            });
            // A run with no variants counts as closable.
            if (plannedTestCaseVariantsFlat.Count <= 0)
                return true;

            foreach (var ri in plannedTestCaseVariantsFlat.Select(u => u.ResultItem))
            {
                // A variant with no result item, or with null details, blocks closing.
                if (ri == null)
                    return false;
                var details = ri.Details;
                if (details == null)
                    return false;
                // With no detail entries, the result item's own outcome decides; with details,
                // every detail must be closable and the top-level outcome is not checked.
                if (details.Count <= 0)
                {
                    if (!ri.TestResult.IsClosable)
                        return false;
                    continue;
                }
                if (details.Any(detail => !detail.TestResult.IsClosable))
                    return false;
            }

            return true;
        }
    }
}
