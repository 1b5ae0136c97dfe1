/*
 * Copies a test plan inside its project, and fills a plan directly from a tree of chosen items.
 * CopyNew creates and stores the new plan first, then copies the source's environments. Depending
 * on the options, it next copies the template's planned test units, collecting template variant
 * IDs as it goes, and then clones every run. The same ID dictionary is passed to each run clone,
 * so the template must be copied before the runs. A cancel check comes before each template unit
 * and each run, and anything stored before a cancel stays stored.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using System.Collections.Generic;
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.ThreadPooling;

    public static class TestPlanCloneController
    {
        /// <summary>
        /// Fills the plan itself rather than a run, which is why both owner arguments to
        /// PlannedTestUnitCloneController.Fill are null; its result is returned unchanged.
        /// </summary>
        public static FillTestRunWithTestUnitsAndTestCasesResult FillTestPlanWithTestUnitsAndTestCases(TestPlan testPlan,
            ITree<TestUnitOrCaseOrVariantHolder> items, TestCaseVariantValueCollectionCollection variantValues)
        {
            return PlannedTestUnitCloneController.Fill(testPlan, null, null, items, variantValues);
        }

        /// <summary>
        /// Only reorders the arguments for CopyNew and adds no work of its own.
        /// </summary>
        public static TestPlan DeepClone(TestPlan source, Project project, TestContainer parent, TestPlanCopyOptions options)
        {
            return CopyNew(project, source, parent, options);
        }

        /// <summary>
        /// A copy of the plan in the container (null: at the top) with its environments, and, as
        /// the options say, its template (refreshed from the library) and its runs (with the test
        /// cases the clone mode lets through, linked to the copied template).
        /// </summary>
        public static TestPlan CopyNew(Project project, TestPlan source, TestContainer parent, TestPlanCopyOptions options)
        {
            var copy = project.TestPlanManager.CreateNewTestPlan();
            // A null or empty NewElementName keeps the source's name.
            copy.Name = string.IsNullOrEmpty(options.NewElementName) ? source.Name : options.NewElementName;
            copy.DescriptionRaw = source.DescriptionRaw;
            copy.TestContainer = parent;
            // The source date is set before Store, and Store touches the modify user and date only
            // when KeepModifiedDates is off, so with it on the copy keeps the source's date.
            copy.DateModified = source.DateModified;
            copy.Store(new DBObjectStoreOptions { SetModifyUserAndDate = !options.KeepModifiedDates });

            // Environments are stored before any run is cloned, so each run's CheckSetEnvironment
            // can find its environment by name in the copy instead of creating a new one.
            foreach (var environment in source.TestEnvironments)
            {
                var environmentCopy = project.TestEnvironmentManager.CreateNewTestEnvironment();
                environmentCopy.Name = environment.Name;
                environmentCopy.DescriptionRaw = environment.DescriptionRaw;
                // The predefined environment is referenced by ID and not copied.
                environmentCopy.PredefinedTestEnvironmentID = environment.PredefinedTestEnvironmentID;
                environmentCopy.TestPlan = copy;
                environmentCopy.Store();
            }

            // Passed to every template unit's CopyTo and then to every run clone; when the
            // template is not copied it stays empty.
            var templateVariantIDs = new Dictionary<int, int>();
            if (options.CopyTemplatePlannedTestUnitsAndTestCases)
            {
                foreach (var unit in source.TemplateRootPlannedTestUnits)
                {
                    AsynchronousCancelHelper.CheckThrowCancel(options.AsynchronousCancel);
                    // A null run argument puts the copies into the new plan's template, and the
                    // null case filter keeps every case.
                    unit.CopyTo(copy, null, null, null, templateVariantIDs);
                }

                // Nested inside the template branch, so a refresh happens only when the template
                // was copied; it walks the copy's cases, never the source's.
                if (options.RefreshTestCasesFromLibrary)
                {
                    foreach (var plannedTestCase in copy.TemplateAllPlannedTestCases)
                    {
                        plannedTestCase.RefreshFromLibrary();
                    }
                }
            }

            if (options.CopyTestRuns)
            {
                foreach (var run in source.TestRuns)
                {
                    AsynchronousCancelHelper.CheckThrowCancel(options.AsynchronousCancel);
                    // Each run keeps its name and environment name but always restarts as
                    // Unstarted; a run with no environment passes a null name, which leaves the
                    // clone without one.
                    TestRunCloneController.CloneTestRun(run, copy, options.CloneMode, run.Name, run.TestEnvironment?.Name, TestRunState.Unstarted,
                        templateVariantIDs);
                }
            }

            return copy;
        }
    }
}
