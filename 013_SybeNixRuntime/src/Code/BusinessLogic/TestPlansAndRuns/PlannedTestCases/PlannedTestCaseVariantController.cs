namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;

    /// <summary>
    /// Moves through the variants of a test run in the order they are performed.
    /// </summary>
    public static class PlannedTestCaseVariantController
    {
        public static PlannedTestCaseVariant GetNext(PlannedTestCaseVariant variant, AdHocBusinessLogicCache adHocCache = null) =>
            GetAtIndex(variant, indexOf(variant, adHocCache) + 1, adHocCache);

        public static PlannedTestCaseVariant GetPrevious(PlannedTestCaseVariant variant, AdHocBusinessLogicCache adHocCache = null)
        {
            var index = indexOf(variant, adHocCache);
            return index > 0 ? GetAtIndex(variant, index - 1, adHocCache) : null;
        }

        /// <summary>
        /// After the last variant comes the first one again.
        /// </summary>
        public static PlannedTestCaseVariant GetNextWithWrap(PlannedTestCaseVariant variant, AdHocBusinessLogicCache adHocCache = null) =>
            GetNext(variant, adHocCache) ?? GetAtIndex(variant, 0, adHocCache);

        /// <summary>
        /// The variant at that place among all of the variant's run; null outside them.
        /// </summary>
        public static PlannedTestCaseVariant GetAtIndex(PlannedTestCaseVariant variant, int index, AdHocBusinessLogicCache adHocCache = null) =>
            allOfRun(variant, adHocCache).ElementAtOrDefault(index);

        private static int indexOf(PlannedTestCaseVariant variant, AdHocBusinessLogicCache adHocCache) =>
            allOfRun(variant, adHocCache).FindIndex(v => v.ID == variant.ID);

        private static List<PlannedTestCaseVariant> allOfRun(PlannedTestCaseVariant variant, AdHocBusinessLogicCache adHocCache) =>
            variant.PlannedTestCase.TestRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation { AdHocCache = adHocCache }).ToList();
    }
}
