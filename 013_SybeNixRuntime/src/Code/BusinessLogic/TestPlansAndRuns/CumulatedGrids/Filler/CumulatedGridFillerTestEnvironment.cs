/*
 * Fills a cumulated grid for a test environment, with all the planned test case variants below it
 * gathered into one flat collection for the base filler.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;

    public class CumulatedGridFillerTestEnvironment : CumulatedGridFillerBase<TestEnvironment>
    {
        protected override PlannedTestCaseVariantCollection GetVariants(TestEnvironment item, ItemGetInformation information) =>
            item.GetAllPlannedTestCaseVariantsDeepFlat(information);
    }
}
