namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

    /// <summary>
    /// All test plans of the project: those at the root and those in the root containers that
    /// take part in the cumulation.
    /// </summary>
    public class CumulatedGridFillerTestPlanRoot : CumulatedGridFillerBase<Project>
    {
        protected override PlannedTestCaseVariantCollection GetVariants(Project item, ItemGetInformation information) =>
            new PlannedTestCaseVariantCollection(
                item.TestPlanManager.GetAllRootTestPlans().SelectMany(p => p.GetAllPlannedTestCaseVariantsDeepFlat(information)).Concat(
                    item.TestContainerManager.GetRootTestContainers().Where(c => c.DoParticipateInResultCumulation)
                        .SelectMany(c => c.GetAllPlannedTestCaseVariantsDeepFlat(information))));
    }
}
