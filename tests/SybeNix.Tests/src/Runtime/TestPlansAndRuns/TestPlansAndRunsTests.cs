/*
 * Exercises test plans, their runs, result cumulation and the controllers that copy, clone and
 * fill them, each test on the project of its own ProjectFolder, disposed at the end. Most tests
 * build a plan with makePlan, start runs with startRun, which fills each run from the plan's
 * template, and set results with giveResult. resultOf and GetCumulatedTestResult then read what
 * the plan or container shows once its runs are cumulated. Which runs count depends on
 * project.Settings.TestRunCumulationMode, so tests that change it read results again after each
 * change. Stored values are re-read through the managers or a reopened Project.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using Xunit;

namespace SybeNix.Tests.Runtime.TestPlansAndRuns
{
    public class TestPlansAndRunsTests
    {
        /// <summary>
        /// A plan in a folder whose template holds one unit with one test case of one variant.
        /// </summary>
        private static TestPlan makePlan(Project project)
        {
            // The container is made fresh on every call, so calling makePlan twice gives two
            // sibling containers, which later tests nest or exclude from cumulation.
            var container = project.TestContainerManager.CreateNewTestContainer();
            container.Name = "Release 1";
            container.Store();

            var plan = project.TestPlanManager.CreateNewTestPlan();
            plan.Name = "Smoke test";
            plan.TestContainer = container;
            plan.Store();

            var unit = project.TestRunManager.CreateNewPlannedTestUnit();
            unit.Title = "Login";
            unit.TestPlan = plan;
            unit.Store();

            // The case is planned directly in the template and is never given a library test case.
            var testCase = project.TestRunManager.CreateNewPlannedTestCase();
            testCase.TestCaseTitle = "Log in with a valid password";
            testCase.TestPlan = plan;
            testCase.PlannedTestUnit = unit;
            testCase.Store();

            // Exactly one variant is made, which giveResult and resultOf rely on when they call
            // Single.
            var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
            variant.PlannedTestCase = testCase;
            variant.IsPrimary = true;
            variant.Store();
            return plan;
        }

        /// <summary>
        /// Sets the environment by name, marks the run as running and fills it from the plan's
        /// template. Store is never called here; finish does that.
        /// </summary>
        private static TestRun startRun(TestPlan plan, string environment)
        {
            var run = plan.Project.TestRunManager.CreateNewTestRun();
            run.Name = "Run in " + environment;
            run.TestPlan = plan;
            run.CheckSetEnvironment(environment);
            run.State = TestRunState.Running;
            run.DateStarted = System.DateTime.Now;
            run.FillFromTemplate();
            return run;
        }

        /// <summary>
        /// In CumulationModeChoosesTheRunsWhoseResultWins, LatestFinished picks the first run
        /// because that run went through here and the second did not.
        /// </summary>
        private static void finish(TestRun run)
        {
            run.State = TestRunState.Finished;
            run.DateFinished = System.DateTime.Now;
            run.Store();
        }

        private static void giveResult(TestRun run, string resultName)
        {
            // Single throws unless the run holds exactly one variant, so this helper only fits
            // runs of a plan with one variant, such as a makePlan plan.
            var item = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single().ResultItem;
            item.TestResult = run.Project.TestResultManager.GetTestResultByName(resultName);
            item.Store();
        }

        private static TestResult resultOf(TestPlan plan)
        {
            // Reads the result item of the plan's own template variant. The tests show this result
            // following the plan's runs according to the cumulation mode in the project settings.
            return plan.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single().ResultItem.TestResult;
        }

        [Fact]
        public void PlanRunAndResultAreStoredAndReadBack()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                var run = startRun(plan, "Windows");

                // A variant taken from a run is not in template context.
                var variant = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single();
                Assert.False(variant.IsTemplateContext);
                Assert.Equal("Log in with a valid password", variant.PlannedTestCase.TestCaseTitle);
                Assert.Equal(TestResultMode.Empty, variant.ResultItem.TestResult.Mode);
                // While running, the run counts as active for its environment.
                Assert.Equal(1, run.TestEnvironment.GetActiveTestRunCount());

                var item = variant.ResultItem;
                item.TestResult = project.TestResultManager.GetTestResultByName("Failed");
                item.Description = "The button does not react.";
                item.TestingUserSamName = "jdoe";
                item.Store();
                finish(run);

                // A second Project loaded from the same folder sees only what was stored, so the
                // asserts below check persistence rather than in-memory objects.
                var reopened = new Project();
                reopened.Load(folder.Folder);
                var readBack = reopened.TestRunManager.GetPlannedTestCaseResultItemByID(item.ID);
                Assert.Equal("Failed", readBack.TestResult.Name);
                Assert.Equal("The button does not react.", readBack.Description);
                Assert.Equal("jdoe", readBack.TestingUserSamName);
                // DateTested is never set by this test, yet it must not stay at MinValue once the
                // result is stored.
                Assert.NotEqual(System.DateTime.MinValue, readBack.DateTested);
                Assert.Equal("Run in Windows", readBack.PlannedTestCase.TestRun.Name);
                Assert.Equal(TestRunState.Finished, readBack.PlannedTestCase.TestRun.State);
                Assert.Equal("Smoke test", reopened.TestContainerManager.GetRootTestContainers().Single().ChildTestPlans.Single().Name);
                reopened.Close(null, false);

                // Deleting the run removes its result items, while the plan's template keeps its
                // one planned case.
                run.Delete();
                Assert.Null(project.TestRunManager.GetPlannedTestCaseResultItemByID(item.ID));
                Assert.Single(plan.TemplateAllPlannedTestCases);
            }
        }

        [Fact]
        public void CumulationModeChoosesTheRunsWhoseResultWins()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                // The first run gets a failure and is finished. The second run is started but has
                // no result and is not finished.
                var first = startRun(plan, "Windows");
                giveResult(first, "Failed");
                finish(first);
                startRun(plan, "Linux");

                // Latest picks the newest run, which has no result yet, so the plan shows the
                // empty result.
                project.Settings.TestRunCumulationMode = TestRunCumulationMode.Latest;
                Assert.Equal(TestResultMode.Empty, resultOf(plan).Mode);

                // LatestFinished skips the unfinished second run and shows the first run's
                // failure.
                project.Settings.TestRunCumulationMode = TestRunCumulationMode.LatestFinished;
                Assert.Equal("Failed", resultOf(plan).Name);

                // The test takes the last of the plan's runs to be the one started second.
                var second = plan.TestRuns.Last();
                giveResult(second, "Passed");
                project.Settings.TestRunCumulationMode = TestRunCumulationMode.All;
                Assert.Equal("Passed", resultOf(plan).Name);
                // FromTestRuns gathers the variants of the runs instead of the template: one per
                // run, so two in all.
                Assert.Equal(2, plan.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation { ItemGetMethod = ItemGetMethod.FromTestRuns }).Count);
                Assert.Equal("Passed", plan.GetCumulatedTestResult(0).TestResult.Name);
            }
        }

        [Fact]
        public void CumulatedResultWeighsTheResultsBelow()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var results = project.TestResultManager;
                var passed = results.GetTestResultByName("Passed");
                var failed = results.GetTestResultByName("Failed");
                var notApplicable = results.GetTestResultByName("Not applicable");
                var empty = TestResult.GetEmpty(project);

                // Local helper that returns only the cumulated result, so asserts can compare it
                // by reference with the manager's instances.
                TestResult cumulate(TestRunCumulationMode mode, params TestResult[] items) =>
                    TestResultCumulationInfo.Cumulate(project, items, mode).TestResult;

                // A failure outweighs a pass and an empty result.
                Assert.Same(failed, cumulate(TestRunCumulationMode.Latest, passed, failed, empty));
                // A pass next to an empty result gives a result of mode Partially. That result is
                // none of the inputs, so it is compared by mode.
                Assert.Equal(TestResultMode.Partially, cumulate(TestRunCumulationMode.Latest, passed, empty).Mode);
                // Not applicable does not dilute a pass, and on its own it stays the result.
                Assert.Same(passed, cumulate(TestRunCumulationMode.Latest, passed, notApplicable));
                Assert.Same(notApplicable, cumulate(TestRunCumulationMode.Latest, notApplicable, notApplicable));
                // UnknownIsOk counts the empty result as a pass, and UnknownIsError counts it as a
                // failure.
                Assert.Same(passed, cumulate(TestRunCumulationMode.UnknownIsOk, passed, empty));
                Assert.Same(failed, cumulate(TestRunCumulationMode.UnknownIsError, passed, empty));
                // With no items, the empty result is returned.
                Assert.Same(empty, cumulate(TestRunCumulationMode.Latest));

                // Counts here are passed 2, failed 1 and empty 1. Counts is keyed by the result
                // object and GetCount groups by mode. TotalCount includes the empty one, giving 4.
                var info = TestResultCumulationInfo.Cumulate(project, new[] { passed, passed, failed, empty }, TestRunCumulationMode.Latest);
                Assert.Equal(2, info.Counts[passed]);
                Assert.Equal(1, info.GetCount(TestResultMode.Failure));
                Assert.Equal(1, info.GetCount(TestResultMode.Empty));
                Assert.Equal(4, info.TotalCount);
            }
        }

        [Fact]
        public void DashboardGridListsEveryRunResultAndCountsThem()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                var first = startRun(plan, "Windows");
                giveResult(first, "Failed");
                var second = startRun(plan, "Linux");
                giveResult(second, "Passed");

                var info = new DashboardFillInformation(project) { ObjectToDisplay = plan };
                // The cumulated table columns are added before any rows.
                info.Grid.AddCumulatedTableColumns(true);
                // IgnoreTestRunCumulationSettings lets both runs in whatever the project's
                // cumulation mode is, and the lookup shares the grid's AdHocCache.
                var variants = plan.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation
                {
                    ItemGetMethod = ItemGetMethod.FromTestRuns,
                    IgnoreTestRunCumulationSettings = true,
                    AdHocCache = info.Grid.AdHocCache
                });
                // One row is added per run variant, giving two rows with one result and one
                // environment each.
                info.Grid.AddCumulatedRows(null, variants, plan, true, out _, true);

                var rows = info.Grid.CumulatedTable.Rows.Cast<System.Data.DataRow>().ToList();
                Assert.Equal(new[] { "Failed", "Passed" }, rows.Select(r => (string)r["Result"]).OrderBy(r => r));
                Assert.Equal(new[] { "Linux", "Windows" }, rows.Select(r => (string)r["Environment"]).OrderBy(r => r));
                // Path joins the plan, run and unit names with " / ".
                Assert.Equal("Smoke test / Run in Windows / Login", rows.Single(r => (string)r["Environment"] == "Windows")["Path"]);

                var distinct = info.Grid.DistinctTestResultsTable.Rows.Cast<System.Data.DataRow>().ToList();
                // The distinct results table lists Passed before Failed in exactly this order,
                // each holding one of two rows, so 50 percent each.
                Assert.Equal(new[] { "Passed", "Failed" }, distinct.Select(r => (string)r["Result"]));
                Assert.All(distinct, r => Assert.Equal(50.0, (double)r["Percent"]));

                // A stored user is set as tester on the first run's result item only.
                var tester = project.UserManager.CreateNewUser();
                tester.SamName = "jdoe";
                tester.Name = "Jane Doe";
                tester.Store();
                var item = first.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single().ResultItem;
                item.TestingUser = tester;
                item.Store();
                var mine = new DashboardFillInformation(project);
                var duration = System.TimeSpan.Zero;
                // This overload takes a duration by ref and a user. Only the variant tested by
                // that user gets a row, so its result is the single distinct result at 100
                // percent.
                mine.Grid.AddCumulatedRows(null, plan.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation { ItemGetMethod = ItemGetMethod.FromTestRuns, IgnoreTestRunCumulationSettings = true }),
                    plan, true, ref duration, tester, true);
                var row = mine.Grid.CumulatedTable.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("Failed", row["Result"]);
                // TesterAlt shows the user's Name, not the SamName.
                Assert.Equal("Jane Doe", row["TesterAlt"]);
                Assert.Equal(100.0, (double)mine.Grid.DistinctTestResultsTable.Rows[0]["Percent"]);
            }
        }

        [Fact]
        public void PlanIsMadeFromLibraryTestUnitsAndItsRunsCarryTheVariants()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // Library tree: a child unit under a parent unit and one test case in the child.
                // The case has two variants, each tied to one value of a shared test variant, and
                // the first one made is primary.
                var login = project.TestUnitManager.CreateNewTestUnit();
                login.Title = "Login";
                login.Store();
                var twoFactor = project.TestUnitManager.CreateNewTestUnit();
                twoFactor.Title = "Two factors";
                twoFactor.Parent = login;
                twoFactor.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.Title = "Wrong code";
                testCase.TestUnit = twoFactor;
                testCase.Store();
                var browsers = project.TestVariantManager.CreateNewTestVariant();
                browsers.Title = "Browser";
                browsers.Store();
                foreach (var browser in new[] { "Firefox", "Edge" })
                {
                    var variant = project.TestCaseManager.CreateNewTestCaseVariant();
                    variant.TestCase = testCase;
                    variant.IsPrimary = browser == "Firefox";
                    variant.TestStepsDescription = "Enter a wrong code in " + browser;
                    variant.Store();
                    var browserValue = project.TestVariantManager.CreateNewTestVariantValue();
                    browserValue.TestVariantID = browsers.ID;
                    browserValue.Title = browser;
                    browserValue.Store();
                    var value = project.TestCaseManager.CreateNewTestCaseVariantValue();
                    value.TestCaseVariantID = variant.ID;
                    value.TestVariantValueID = browserValue.ID;
                    value.Store();
                }

                var plan = project.TestPlanManager.CreateNewTestPlan();
                plan.Name = "Release 2";
                plan.Store();
                // Copying the parent's tree into the empty template brings the child unit and its
                // case along. The root item returned is the copied parent.
                var filled = plan.TemplateFillWithTestUnitsAndTestCases(login.AsTree(), null);
                Assert.True(filled.SomeWereCopied);
                Assert.Equal("Login", filled.RootItem.Title);

                var planned = plan.TemplateAllPlannedTestCases.Single();
                Assert.Equal("Wrong code", planned.TestCaseTitle);
                Assert.Equal(testCase.ID, planned.TestCase.ID);
                // The visual path runs from the plan through both units, joined by " / ".
                Assert.Equal("Release 2 / Login / Two factors", planned.FullVisualParentPath);
                // The primary planned variant carries the steps text of the primary library
                // variant.
                Assert.Equal("Enter a wrong code in Firefox", planned.PrimaryVariant.TestCaseTestStepsDescription);

                // The filled run holds both library variants and both units.
                var run = startRun(plan, "Windows");
                var runVariants = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation());
                Assert.Equal(2, runVariants.Count);
                // Each run variant points to one library variant by TestCaseVariantID. Both sides
                // are sorted, so the order the run holds them in does not matter.
                Assert.Equal(testCase.Variants.Select(v => v.ID).OrderBy(i => i), runVariants.Select(v => v.TestCaseVariantID).OrderBy(i => i));
                Assert.Equal(2, run.GetAllPlannedTestUnits().Count);

                // This run is stored without startRun, so it holds nothing until the explicit fill
                // below.
                var edgeOnly = project.TestRunManager.CreateNewTestRun();
                edgeOnly.TestPlan = plan;
                edgeOnly.Store();
                // Each distinct planned variant of the plan has exactly one variant value. The one
                // whose value came from the second loop pass is picked.
                var edge = project.TestRunManager.GetAllDistinctPlannedTestCaseVariants(plan)
                    .Single(v => v.PlannedTestCaseVariantValues.Single().TestVariantValue.Title == "Edge");
                // Filling with just that value collection gives the run only the matching variant,
                // carrying that variant's own steps text.
                TestRunController.FillTestRunFromTemplate(edgeOnly, new PlannedTestCaseVariantValueCollectionCollection { edge.PlannedTestCaseVariantValues });
                Assert.Equal("Enter a wrong code in Edge", edgeOnly.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single().TestCaseTestStepsDescription);
            }
        }

        [Fact]
        public void ClonedRunTakesOverOnlyTheFailedTestCases()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                // A second case with a non-primary variant is added under the same template unit,
                // so a run holds two variants.
                var unit = plan.TemplateRootPlannedTestUnits.Single();
                var second = project.TestRunManager.CreateNewPlannedTestCase();
                second.TestCaseTitle = "Log out";
                second.TestPlan = plan;
                second.PlannedTestUnit = unit;
                second.Store();
                var variant = project.TestRunManager.CreateNewPlannedTestCaseVariant();
                variant.PlannedTestCase = second;
                variant.Store();

                var run = startRun(plan, "Windows");
                foreach (var item in run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Select(v => v.ResultItem))
                {
                    // The added case fails and the makePlan case passes.
                    item.TestResult = project.TestResultManager.GetTestResultByName(item.PlannedTestCase.TestCaseTitle == "Log out" ? "Failed" : "Passed");
                    item.Store();
                }

                // The clone gets a new name, environment and Planned state. It keeps only the
                // failed case, with an empty result, still linked to the plan's template variant.
                var clone = TestRunCloneController.CloneTestRun(run, TestRunCloneMode.CopyOnlyFailedTestCases, "Retest", "Linux", TestRunState.Planned);

                var cloned = clone.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single();
                Assert.Equal("Log out", cloned.PlannedTestCase.TestCaseTitle);
                Assert.Equal(TestResultMode.Empty, cloned.ResultItem.TestResult.Mode);
                Assert.Equal(variant.ID, cloned.TemplatePlannedTestCaseVariantID);
                Assert.Equal("Linux", clone.TestEnvironment.Name);
                // CopyNoTestCase gives a run with no planned cases.
                Assert.Empty(TestRunCloneController.CloneTestRun(run, TestRunCloneMode.CopyNoTestCase, "Empty", "Linux", TestRunState.Planned).GetAllPlannedTestCases());
            }
        }

        [Fact]
        public void CopiedPlanTakesItsTemplateAndRunsLinkedToTheCopy()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                var run = startRun(plan, "Windows");
                giveResult(run, "Failed");

                // The copy goes into the original's container, with its runs cloned under
                // CopyAllTestCases.
                var copy = TestPlanCloneController.CopyNew(project, plan, plan.TestContainer,
                    new TestPlanCopyOptions { NewElementName = "Smoke test 2", CopyTestRuns = true, CloneMode = TestRunCloneMode.CopyAllTestCases });

                Assert.Equal("Smoke test 2", copy.Name);
                Assert.Equal(2, plan.TestContainer.ChildTestPlans.Count);
                var templateVariant = copy.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single();
                var copiedRun = copy.TestRuns.Single();
                Assert.Equal("Windows", copiedRun.TestEnvironment.Name);
                // The copied run's variant links to the copy's template variant, not to the
                // original plan's.
                Assert.Equal(templateVariant.ID, copiedRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single().TemplatePlannedTestCaseVariantID);
                // The copy shows an empty result while the original keeps its failure, so the
                // original run's result stays with the original plan.
                Assert.Equal(TestResultMode.Empty, templateVariant.ResultItem.TestResult.Mode);
                Assert.Equal("Failed", resultOf(plan).Name);
            }
        }

        [Fact]
        public void PackageFlagReachesEveryContainerBelow()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var top = project.TestContainerManager.CreateNewTestContainer();
                top.Name = "Releases";
                top.Store();
                var middle = project.TestContainerManager.CreateNewTestContainer();
                middle.Parent = top;
                // The middle container is inactive, and the bottom one sits below it.
                middle.IsActive = false;
                middle.Store();
                var bottom = project.TestContainerManager.CreateNewTestContainer();
                bottom.Parent = middle;
                bottom.Store();

                // With false the inactive child is not counted, so top has no child containers.
                // With true it does.
                Assert.False(TestContainerController.CheckHasChildTestContainers(top, false));
                Assert.True(TestContainerController.CheckHasChildTestContainers(top, true));

                top.IsPackage = true;
                top.Store();
                // The flag set on top reaches the bottom container through the inactive middle
                // one. It is checked on a copy re-read from the manager, and all three containers
                // carry it.
                TestContainerController.PropagateTestPackageFlagToChildTestContainers(top);
                Assert.True(project.TestContainerManager.GetTestContainerByID(bottom.ID).IsPackage);
                Assert.Equal(3, project.TestContainerManager.GetAllTestContainersDeepFlat().Count(c => c.IsPackage));
            }
        }

        [Fact]
        public void ContainerCumulatesOnlyTheChildContainersThatTakePart()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var passing = makePlan(project);
                giveResult(startRun(passing, "Windows"), "Passed");
                var failing = makePlan(project);
                giveResult(startRun(failing, "Windows"), "Failed");
                var top = passing.TestContainer;
                var child = failing.TestContainer;
                // The failing plan's container is moved below the passing plan's, so top cumulates
                // both plans.
                child.Parent = top;
                child.Store();

                // Two results are cumulated, and the failure wins.
                Assert.Equal("Failed", top.GetCumulatedTestResult(0).TestResult.Name);
                Assert.Equal(2, top.GetCumulatedTestResult(0).TotalCount);

                // Once the child container stops taking part, only the passing plan counts.
                child.DoParticipateInResultCumulation = false;
                child.Store();
                Assert.Equal("Passed", top.GetCumulatedTestResult().TestResult.Name);
            }
        }

        [Fact]
        public void PlanTakesTheAllowedEnvironmentsOfItsContainerUntilItSetsItsOwn()
        {
            using (var folder = new ProjectFolder())
            {
                var plan = makePlan(folder.Project);
                // Both objects are used through IAllowedEnvironmentsProvider, so only that
                // interface's members decide the outcome.
                IAllowedEnvironmentsProvider container = plan.TestContainer;
                IAllowedEnvironmentsProvider planEnvironments = plan;
                // By default everything is allowed and no names are listed.
                Assert.True(planEnvironments.AllowAll);
                Assert.Empty(planEnvironments.AllowedEnvironmentNames);

                // While the plan sets nothing itself, it reflects its container's settings.
                container.AllowAll = false;
                container.AllowedEnvironmentNames = new[] { "Windows", "Linux" };
                Assert.False(planEnvironments.AllowAll);
                Assert.Equal(new[] { "Windows", "Linux" }, planEnvironments.AllowedEnvironmentNames);

                // Names set on the plan override the container's list for the plan only; the
                // container keeps its two names.
                planEnvironments.AllowedEnvironmentNames = new[] { "Linux" };
                Assert.Equal(new[] { "Linux" }, planEnvironments.AllowedEnvironmentNames);
                Assert.Equal(2, container.AllowedEnvironmentNames.Length);

                // Reverting drops the plan's own list and shows the container's list again.
                planEnvironments.RevertAllowedEnvironmentSettingsToParent();
                Assert.Equal(new[] { "Windows", "Linux" }, planEnvironments.AllowedEnvironmentNames);
            }
        }

        [Fact]
        public void PlanRootDashboardListsThePlansOfTheContainersThatTakePart()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The first plan passes and takes part. The second fails, and its container is
                // excluded.
                giveResult(startRun(makePlan(project), "Windows"), "Passed");
                var left = makePlan(project);
                giveResult(startRun(left, "Windows"), "Failed");
                left.TestContainer.DoParticipateInResultCumulation = false;
                left.TestContainer.Store();

                var info = new DashboardFillInformation(project);
                // The plan-root filler fills the grid from the whole project. Only the plan whose
                // container takes part yields a row, so its result stands at 100 percent.
                new CumulatedGridFillerTestPlanRoot().Fill(DashboardUsage.Default, null, info.Grid, project, out _);

                Assert.Equal("Passed", (string)info.Grid.CumulatedTable.Rows.Cast<System.Data.DataRow>().Single()["Result"]);
                Assert.Equal(100.0, (double)info.Grid.DistinctTestResultsTable.Rows[0]["Percent"]);
            }
        }

        [Fact]
        public void PerformingARunGoesOnWhereItWasLeftAndWrapsAtTheEnd()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var run = startRun(makePlan(project), "Windows");
                var only = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Single();
                // With one variant there is no next or previous one, and the wrapping step returns
                // the variant itself.
                Assert.Null(PlannedTestCaseVariantController.GetNext(only));
                Assert.Null(PlannedTestCaseVariantController.GetPrevious(only));
                Assert.Equal(only.ID, PlannedTestCaseVariantController.GetNextWithWrap(only).ID);

                // A new run has no last performed variant. Once set and stored, the value survives
                // a lookup by ID.
                Assert.Null(run.LastPerformedPlannedTestCaseVariant);
                run.LastPerformedPlannedTestCaseVariant = only;
                run.Store();
                Assert.Equal(only.ID, project.TestRunManager.GetTestRunByID(run.ID).LastPerformedPlannedTestCaseVariant.ID);
            }
        }

        [Fact]
        public void CopyOfAContainerTakesItsContainersAndPlansAlong()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                var top = project.TestContainerManager.CreateNewTestContainer();
                top.Name = "Releases";
                top.Store();
                // The plan's container is moved under a new top container, which is then copied
                // with no parent given.
                plan.TestContainer.Parent = top;
                plan.TestContainer.Store();

                var copy = TestContainerCloneController.CopyNew(project, top, null, new TestContainerCopyOptions { NewElementName = "Releases 2" });

                Assert.Equal("Releases 2", copy.Name);
                // The copy holds a copy of the child container and of its plan. The plan copy has
                // a new ID and the same template case, so the project now has two plans.
                var child = copy.ChildTestContainers.Single();
                Assert.Equal("Release 1", child.Name);
                var planCopy = child.ChildTestPlans.Single();
                Assert.NotEqual(plan.ID, planCopy.ID);
                Assert.Equal("Log in with a valid password", planCopy.TemplateAllPlannedTestCases.Single().TestCaseTitle);
                Assert.Equal(2, project.TestPlanManager.GetAllTestPlansDeepFlat().Count);
            }
        }

        [Fact]
        public void PlanBelowAnArchiveContainerIsInTheArchive()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                var controller = new TestPlanController(project);
                // A plan in a plain container is not in the archive.
                Assert.False(controller.IsInArchive(plan));

                var archive = project.TestContainerManager.CreateNewTestContainer();
                archive.IsArchive = true;
                archive.Store();
                // Placing its container under an archive container puts the plan in the archive,
                // as seen on a plan re-read by ID.
                plan.TestContainer.Parent = archive;
                plan.TestContainer.Store();
                Assert.True(controller.IsInArchive(project.TestPlanManager.GetTestPlanByID(plan.ID)));
            }
        }

        [Fact]
        public void PlannedCasePastedIntoAnotherPlansUnitBelongsToThatPlan()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The single case of one plan is copied into a new case placed under the unit of a
                // second plan.
                var source = makePlan(project).TemplateAllPlannedTestCases.Single();
                var target = makePlan(project);
                var unit = target.TemplateRootPlannedTestUnits.Single();

                var pasted = project.TestRunManager.CreateNewPlannedTestCase();
                // CopyFrom takes over the source's data. The unit set afterwards belongs to the
                // target plan, which then holds two cases.
                pasted.CopyFrom(source);
                pasted.PlannedTestUnit = unit;
                pasted.Store();

                Assert.Equal(2, target.TemplateAllPlannedTestCases.Count);
                Assert.Equal(source.TestCaseTitle, project.TestRunManager.GetPlannedTestCaseByID(pasted.ID).TestCaseTitle);
            }
        }

        [Fact]
        public void CopiedRunUnitKeepsTheResultsGivenWhereAsked()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var plan = makePlan(project);
                var run = startRun(plan, "Windows");
                giveResult(run, "Failed");
                // The run's root unit is cloned twice into the same run: once keeping result
                // items, once with default options.
                var unit = run.GetRootPlannedTestUnits().Single();

                PlannedTestUnitCloneController.DeepClone(unit, project, plan, run, new PlannedTestUnitCopyOptions { CopyTestCaseResultItems = true }, null);
                PlannedTestUnitCloneController.DeepClone(unit, project, plan, run, new PlannedTestUnitCopyOptions(), null);

                // Empty result items map to null. The expected order is the original, then the
                // clone that kept results, then the clone without them.
                var results = run.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()).Select(v => v.ResultItem.IsEmpty ? null : v.ResultItem.TestResult.Name).ToList();
                Assert.Equal(new[] { "Failed", "Failed", null }, results);
            }
        }
    }
}
