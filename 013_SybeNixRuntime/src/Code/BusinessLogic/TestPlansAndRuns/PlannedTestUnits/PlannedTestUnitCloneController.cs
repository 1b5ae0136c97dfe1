namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

    /// <summary>
    /// Plans test units of the library into a plan's template or a test run.
    /// </summary>
    public static class PlannedTestUnitCloneController
    {
        /// <summary>
        /// Plans the test unit (with its test cases and, where deep, the units below it) under
        /// the parent, else at the top of the run, else of the plan's template.
        /// </summary>
        public static PlannedTestUnit CopyFromTestUnit(TestUnit source, TestPlan testPlan, TestRun testRun, PlannedTestUnit parent, bool deep)
        {
            var manager = testPlan.Project.TestRunManager;
            var planned = manager.CreateNewPlannedTestUnit();
            planned.TestUnitID = source.ID;
            planned.Title = source.Title;
            planned.DescriptionRaw = source.Description;
            planned.TestPlanID = testPlan.ID;
            planned.TestRunID = testRun?.ID ?? 0;
            planned.ParentPlannedTestUnitID = parent?.ID ?? 0;
            planned.Store();
            foreach (var testCase in source.ChildTestCases)
            {
                var plannedTestCase = manager.CreateNewPlannedTestCase();
                plannedTestCase.TestPlanID = planned.TestPlanID;
                plannedTestCase.TestRunID = planned.TestRunID;
                plannedTestCase.PlannedTestUnitID = planned.ID;
                PlannedTestCaseFromLibraryCloneController.CopyFromTestCaseToPlannedTestCase(testCase, plannedTestCase, null);
            }

            if (deep)
            {
                foreach (var child in source.ChildTestUnits)
                {
                    CopyFromTestUnit(child, testPlan, testRun, planned, true);
                }
            }

            return planned;
        }
    }
}
