namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

    public static class TestRunController
    {
        /// <summary>
        /// Copies the plan's template into the run, each planned test case with those of its
        /// variants that the chosen variant value combinations let through (all where none are
        /// chosen); test cases and units left without variants are not copied.
        /// </summary>
        public static void FillTestRunFromTemplate(TestRun testRun, PlannedTestCaseVariantValueCollectionCollection variantValues)
        {
            testRun.FillFromTemplate(variantValues);
        }
    }
}
