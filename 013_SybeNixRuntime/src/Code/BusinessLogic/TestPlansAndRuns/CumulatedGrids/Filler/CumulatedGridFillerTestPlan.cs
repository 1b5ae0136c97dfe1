/*
 * Fills a cumulated grid for a test plan by handing the base filler every planned test case
 * variant below the plan, flattened into one collection.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

    public class CumulatedGridFillerTestPlan : CumulatedGridFillerBase<TestPlan>
    {
        protected override PlannedTestCaseVariantCollection GetVariants(TestPlan item, ItemGetInformation information) =>
            item.GetAllPlannedTestCaseVariantsDeepFlat(information);
    }
}
