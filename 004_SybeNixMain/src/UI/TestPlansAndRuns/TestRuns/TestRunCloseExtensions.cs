/*
 * Decides whether a test run may be closed by loading every planned test case variant in it from
 * the database, using the given ad hoc cache and honouring cumulation settings, and checking each
 * variant's result item. A variant passes when all its result details have closable results, or
 * when it has no details and its own result is closable. A missing result item or detail
 * collection fails the check, and a run with no variants counts as closable.
 */
namespace SybeNix.Main.UI.TestPlansAndRuns.TestRuns
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessObjects.TestPlansAndRuns.Common.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public static class TestRunCloseExtensions
    {
        public static bool AreAllPlannedTestCaseResultItemsFilledForClosing(
            this TestRun testRun,
            AdHocBusinessLogicCache adHocCache)
        {
            var plannedTestCaseVariants = testRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation
            {
                AdHocCache = adHocCache,
                ItemGetMethod = ItemGetMethod.GetFromDb,
                IgnoreTestRunCumulationSettings = false,
            });
            if (plannedTestCaseVariants.Count > 0)
            {
                IEnumerable<PlannedTestCaseResultItem> resultItems = plannedTestCaseVariants.Select(
                    plannedTestCaseVariant => plannedTestCaseVariant.ResultItem);
                foreach (PlannedTestCaseResultItem item in resultItems)
                {
                    // The first failing variant returns false at once, so later result items are
                    // never inspected.
                    if (item == null)
                        return false;

                    PlannedTestCaseResultItemDetailCollection details = item.Details;
                    if (details == null)
                        return false;

                    // When details exist, the item's own TestResult is not consulted; for example,
                    // an item with two details passes only if both detail results are closable.
                    if (details.Count <= 0)
                    {
                        if (!item.TestResult.IsClosable)
                            return false;
                    }
                    else
                    {
                        if (details.Any(detail => !detail.TestResult.IsClosable))
                            return false;
                    }
                }
            }

            return true;
        }
    }
}
