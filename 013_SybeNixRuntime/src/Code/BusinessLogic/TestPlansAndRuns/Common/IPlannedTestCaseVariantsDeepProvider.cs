namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

    /// <summary>
    /// Something holding planned test case variants below it (a test container, plan, run or
    /// planned test unit), which dashboards and reports list.
    /// </summary>
    public interface IPlannedTestCaseVariantsDeepProvider
    {
        PlannedTestCaseVariantCollection GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information);
    }
}
