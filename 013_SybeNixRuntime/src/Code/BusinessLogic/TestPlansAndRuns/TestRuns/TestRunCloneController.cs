/*
 * Builds new runs from existing ones and fills runs from a tree of chosen items. CloneTestRun
 * stores a new run with the given title, state and environment name, plus the source's description
 * and validity dates. It then copies the source's root planned units into the new run, keeping
 * only the cases the clone mode allows. The internal overload can target another plan and link
 * variants through a template ID map, which is how plan copies reuse it.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

    public static class TestRunCloneController
    {
        /// <summary>
        /// A new run of the same plan, titled and in the environment of that name, holding the
        /// planned test cases of the source run that the mode lets through, with no results.
        /// </summary>
        public static FillTestRunWithTestUnitsAndTestCasesResult FillTestRunWithTestUnitsAndTestCases(TestRun testRun,
            ITree<TestUnitOrCaseOrVariantHolder> items, TestCaseVariantValueCollectionCollection variantValues)
        {
            // The run is passed as owner, so the items go into the run, and the plan is taken from
            // the run.
            return PlannedTestUnitCloneController.Fill(testRun.TestPlan, testRun, null, items, variantValues);
        }

        public static TestRun CloneTestRun(TestRun source, TestRunCloneMode cloneMode, string title, string environment, TestRunState state)
        {
            // Clones within the source's own plan with no template ID map.
            return CloneTestRun(source, source.TestPlan, cloneMode, title, environment, state, null);
        }

        /// <summary>
        /// The same into the given plan, its variants linked to the template variants that
        /// templateVariantIDs maps the source's to (where given).
        /// </summary>
        internal static TestRun CloneTestRun(TestRun source, TestPlan testPlan, TestRunCloneMode cloneMode, string title, string environment,
            TestRunState state, IDictionary<int, int> templateVariantIDs)
        {
            var clone = source.Project.TestRunManager.CreateNewTestRun();
            clone.Name = title;
            clone.DescriptionRaw = source.DescriptionRaw;
            // The plan must be set before CheckSetEnvironment, which looks the environment up in
            // this plan.
            clone.TestPlan = testPlan;
            clone.ValidFrom = source.ValidFrom;
            clone.ValidTo = source.ValidTo;
            clone.State = state;
            clone.CheckSetEnvironment(environment);
            // Stored before the mode is checked, so even CopyNoTestCase returns a stored run with
            // its environment.
            clone.Store();

            Func<PlannedTestCase, bool> include;
            switch (cloneMode)
            {
                case TestRunCloneMode.CopyNoTestCase:
                    // Returns early with the run but no planned units.
                    return clone;
                case TestRunCloneMode.CopyOnlyFailedTestCases:
                    // One failed variant is enough to keep a case; because CopyTo gets no variant
                    // filter, all of its variants are copied, passed ones included.
                    include = c => c.PlannedTestCaseVariants.Any(v => v.ResultItem.TestResult.Mode == TestResultMode.Failure);
                    break;
                case TestRunCloneMode.CopyOnlyTestCasesWithBugTrackerFeedback:
                    // Runs one COUNT query per variant checked, and Any stops at the first variant
                    // with items.
                    include = c => c.PlannedTestCaseVariants.Any(v => hasBugTrackerItems(v.ResultItem));
                    break;
                default:
                    // Every other mode copies all cases.
                    include = null;
                    break;
            }

            foreach (var unit in source.GetRootPlannedTestUnits())
            {
                // The source's units are copied under the clone in the target plan, and
                // templateVariantIDs is passed on unchanged, possibly null.
                unit.CopyTo(testPlan, clone, null, include, templateVariantIDs);
            }

            return clone;
        }

        private static bool hasBugTrackerItems(PlannedTestCaseResultItem item)
        {
            var querier = item.Project.DataQuerier;
            // An empty result item returns false before any query, and the ID travels as a
            // parameter.
            return !item.IsEmpty && Convert.ToInt32(querier.ExecuteValue(
                "SELECT COUNT(*) FROM [BugTrackerItems] WHERE [PlannedTestCaseResultItemID]=@ID",
                querier.CreateParameterCollection(querier.CreateParameter("@ID", item.ID)))) > 0;
        }
    }
}
