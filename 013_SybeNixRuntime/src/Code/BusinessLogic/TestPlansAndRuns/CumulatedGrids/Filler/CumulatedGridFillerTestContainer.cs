/*
 * Fills a cumulated grid for a test container by feeding the base filler every planned test case
 * variant found anywhere below it, as one flat collection.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;

    public class CumulatedGridFillerTestContainer : CumulatedGridFillerBase<TestContainer>
    {
        protected override PlannedTestCaseVariantCollection GetVariants(TestContainer item, ItemGetInformation information) =>
            item.GetAllPlannedTestCaseVariantsDeepFlat(information);
    }
}
