namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits
{
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

    /// <summary>
    /// Plans a selection of the library (test units, test cases, variants) into a plan's
    /// template or a test run.
    /// </summary>
    public static class PlannedTestUnitCloneController
    {
        /// <summary>
        /// A copy of the unit with all below it under another planned unit, in that unit's plan
        /// or run.
        /// </summary>
        public static PlannedTestUnit DeepClone(PlannedTestUnit source, Project project, PlannedTestUnit parent, PlannedTestUnitCopyOptions options)
        {
            return DeepClone(source, project, parent.TestPlan, parent.TestRun, options, parent);
        }

        /// <summary>
        /// A copy of the unit with all below it into the run (null: the plan's template), under
        /// the parent (null: at the top); where asked with the results given and their bug
        /// tracker items.
        /// </summary>
        public static PlannedTestUnit DeepClone(PlannedTestUnit source, Project project, TestPlan testPlan, TestRun testRun,
            PlannedTestUnitCopyOptions options, PlannedTestUnit parent)
        {
            var copy = source.CopyTo(testPlan, testRun, parent);
            if (copy == null || !options.CopyTestCaseResultItems)
                return copy;

            var information = new ItemGetInformation();
            var copiedVariants = copy.GetAllPlannedTestCaseVariantsDeepFlat(information);
            var sourceVariants = source.GetAllPlannedTestCaseVariantsDeepFlat(information);
            for (var i = 0; i < copiedVariants.Count && i < sourceVariants.Count; i++)
            {
                var item = sourceVariants[i].ResultItem;
                if (item.IsEmpty)
                    continue;

                var itemCopy = project.TestRunManager.CreateNewPlannedTestCaseResultItem();
                itemCopy.PlannedTestCaseVariant = copiedVariants[i];
                itemCopy.TestResultID = item.TestResultID;
                itemCopy.DescriptionRaw = item.DescriptionRaw;
                itemCopy.TestingUserSamName = item.TestingUserSamName;
                itemCopy.DateTested = item.DateTested;
                itemCopy.Duration = item.Duration;
                itemCopy.Store();
                if (options.CopyBugTrackerItems)
                    copyBugTrackerItems(project, item.ID, itemCopy.ID);
            }

            return copy;
        }

        private static void copyBugTrackerItems(Project project, int sourceResultItemID, int resultItemID)
        {
            var querier = project.DataQuerier;
            querier.ExecuteNonQuery(
                "INSERT INTO [BugTrackerItems] ([DateCreated], [DateModified], [PlannedTestCaseResultItemID], [IssueID], [AlternativeIssueID], [UserSamNameCreated]) " +
                "SELECT [DateCreated], [DateModified], @NewID, [IssueID], [AlternativeIssueID], [UserSamNameCreated] FROM [BugTrackerItems] WHERE [PlannedTestCaseResultItemID]=@ID",
                querier.CreateParameterCollection(querier.CreateParameter("@NewID", resultItemID), querier.CreateParameter("@ID", sourceResultItemID)));
        }

        public static FillTestRunWithTestUnitsAndTestCasesResult FillWithTestUnitsAndTestCases(PlannedTestUnit plannedTestUnit,
            ITree<TestUnitOrCaseOrVariantHolder> items, TestCaseVariantValueCollectionCollection variantValues)
        {
            return Fill(plannedTestUnit.TestPlan, plannedTestUnit.TestRun, plannedTestUnit, items, variantValues);
        }

        /// <summary>
        /// Plans the selected items under the parent, else at the top of the run, else of the
        /// plan's template: each test unit as a planned test unit, each test case with its
        /// selected variants (all where none are selected) that the selected variant values
        /// let through, in the planned unit above it. Test
        /// cases with no planned unit above them are left out; planned units that end up
        /// holding no test case are removed again.
        /// </summary>
        internal static FillTestRunWithTestUnitsAndTestCasesResult Fill(TestPlan testPlan, TestRun testRun, PlannedTestUnit parent,
            ITree<TestUnitOrCaseOrVariantHolder> items, TestCaseVariantValueCollectionCollection variantValues)
        {
            var result = new FillTestRunWithTestUnitsAndTestCasesResult();
            foreach (var node in items.DirectChildren.Nodes)
            {
                var planned = fill(testPlan, testRun, parent, node, variantValues, result);
                result.RootItem = result.RootItem ?? planned;
            }

            return result;
        }

        private static PlannedTestUnit fill(TestPlan testPlan, TestRun testRun, PlannedTestUnit parent,
            INode<TestUnitOrCaseOrVariantHolder> node, TestCaseVariantValueCollectionCollection variantValues,
            FillTestRunWithTestUnitsAndTestCasesResult result)
        {
            var manager = testPlan.Project.TestRunManager;
            var testUnit = node.Data.TestUnit;
            if (testUnit != null)
            {
                var planned = manager.CreateNewPlannedTestUnit();
                planned.TestUnitID = testUnit.ID;
                planned.Title = testUnit.Title;
                planned.DescriptionRaw = testUnit.Description;
                planned.TestPlanID = testPlan.ID;
                planned.TestRunID = testRun?.ID ?? 0;
                planned.ParentPlannedTestUnitID = parent?.ID ?? 0;
                planned.Store();
                foreach (var child in node.DirectChildren.Nodes)
                {
                    fill(testPlan, testRun, planned, child, variantValues, result);
                }

                if (planned.GetAllPlannedTestUnitsDeepFlat().All(u => u.PlannedTestCases.Count == 0))
                {
                    planned.Delete();
                    result.SomeEmptyWereDeleted = true;
                    return null;
                }

                return planned;
            }

            var testCase = node.Data.TestCase;
            if (testCase != null && parent != null)
            {
                var plannedTestCase = manager.CreateNewPlannedTestCase();
                plannedTestCase.TestPlanID = parent.TestPlanID;
                plannedTestCase.TestRunID = parent.TestRunID;
                plannedTestCase.PlannedTestUnitID = parent.ID;
                var selected = node.DirectChildren.Nodes.Select(n => n.Data.TestCaseVariant).Where(v => v != null).ToList();
                if (PlannedTestCaseFromLibraryCloneController.Copy(testCase, plannedTestCase, selected.Count > 0 ? selected : testCase.Variants.ToList(), variantValues) > 0)
                {
                    result.SomeWereCopied = true;
                }
                else
                {
                    plannedTestCase.Delete();
                }
            }

            return null;
        }
    }
}
