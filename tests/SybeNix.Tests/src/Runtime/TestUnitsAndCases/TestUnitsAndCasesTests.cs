using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using Xunit;
using ZetaAsync;

namespace SybeNix.Tests.Runtime.TestUnitsAndCases
{
    public class TestUnitsAndCasesTests
    {
        private static TestUnit addUnit(Project project, TestUnit parent, string title, int orderPosition)
        {
            var unit = project.TestUnitManager.CreateNewTestUnit();
            unit.Parent = parent;
            unit.Title = title;
            unit.OrderPosition = orderPosition;
            unit.Store();
            return unit;
        }

        private static TestCase addCase(Project project, TestUnit parent, string title, int orderPosition)
        {
            var testCase = project.TestCaseManager.CreateNewTestCase();
            testCase.TestUnit = parent;
            testCase.Title = title;
            testCase.OrderPosition = orderPosition;
            testCase.Store();

            var variant = project.TestCaseManager.CreateNewTestCaseVariant();
            variant.TestCase = testCase;
            variant.IsPrimary = true;
            variant.TestStepsDescription = "Steps of " + title;
            variant.Store();
            return testCase;
        }

        [Fact]
        public void Units_and_cases_are_stored_loaded_and_deleted_with_everything_below_them()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var login = addUnit(project, null, "Login", 0);
                var passwords = addUnit(project, login, "Passwords", 0);
                var testCase = addCase(project, passwords, "Wrong password", 0);

                project.Close(null, false);
                project.Load(folder.Folder);

                var loaded = project.TestUnitManager.GetRootTestUnits().Single();
                Assert.Equal("Login", loaded.Title);
                var child = loaded.ChildTestUnits.Single();
                Assert.Equal("Login / Passwords", child.VisualPath);
                var loadedCase = child.ChildTestCases.Single();
                Assert.Equal("Wrong password", loadedCase.Title);
                Assert.Equal("Steps of Wrong password", loadedCase.PrimaryVariant.TestStepsDescription);
                Assert.Equal(HierarchyHelper.RecalculateMyHierarchyIDs(child), loadedCase.ParentHierarchyIDs);

                loaded.Delete();

                Assert.False(project.TestUnitManager.HasRootTestUnits);
                Assert.Null(project.TestUnitManager.GetTestUnitByID(passwords.ID));
                Assert.Null(project.TestCaseManager.GetTestCaseByID(testCase.ID));
                Assert.Empty(project.DataQuerier.ExecuteTable("SELECT * FROM [TestCaseVariants]").Rows);
            }
        }

        [Fact]
        public void Moving_a_unit_up_stores_the_new_order_and_heading_numbers()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var a = addUnit(project, null, "A", 0);
                var b = addUnit(project, null, "B", 1);
                var c = addUnit(project, null, "C", 2);
                addCase(project, c, "In C", 0);

                // As the tree does after a move: positions by display order, then numbering.
                IOrderPositionExtended[] shown = { c, a, b };
                for (var i = 0; i < shown.Length; ++i)
                {
                    shown[i].OrderPosition = i;
                    shown[i].StoreOrderPosition(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Synchronous });
                }

                foreach (var item in shown)
                {
                    item.RecalculateHeadingNumbers(AsynchronousMode.Synchronous, null);
                }

                var roots = project.TestUnitManager.GetRootTestUnits();
                Assert.Equal(new[] { "C", "A", "B" }, roots.Select(unit => unit.Title));
                Assert.Equal(new[] { "1", "2", "3" }, roots.Select(unit => unit.HeadingNumber));
                var inC = roots[0].ChildTestCases.Single();
                Assert.Equal("1.1", inC.HeadingNumber);
                Assert.Equal(roots[0].FullOwnHierarchyOrderPositions, inC.ParentHierarchyOrderPositions);
            }
        }

        [Fact]
        public void Moving_a_unit_to_another_parent_rewrites_the_paths_below_it()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var target = addUnit(project, null, "Target", 0);
                var moved = addUnit(project, null, "Moved", 1);
                var inner = addUnit(project, moved, "Inner", 0);
                var testCase = addCase(project, inner, "Deep case", 0);

                ((IHierarchy)moved).SetAndStoreNewParent(target, AsynchronousMode.Synchronous);

                Assert.Equal("Target", project.TestUnitManager.GetRootTestUnits().Single().Title);
                Assert.Equal(moved.ID, target.ChildTestUnits.Single().ID);
                var loadedCase = project.TestCaseManager.GetTestCaseByID(testCase.ID);
                Assert.Equal(new[] { "Target", "Moved", "Inner" },
                    HierarchyHelper.SplitHierarchyIDs(loadedCase.ParentHierarchyIDs)
                        .Select(id => project.TestUnitManager.GetTestUnitByID(HierarchyHelper.SplitHierarchyID(id).Item1).Title));
                Assert.StartsWith(HierarchyHelper.RecalculateMyHierarchyIDs(target),
                    loadedCase.PrimaryVariant.ParentHierarchyIDs);

                ((IHierarchy)moved).SetAndStoreNewParent(null, AsynchronousMode.Synchronous);
                Assert.Equal(2, project.TestUnitManager.GetRootTestUnits().Count);
            }
        }

        [Fact]
        public void Copying_a_unit_into_itself_copies_its_cases_and_variants_once()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = addUnit(project, null, "Unit", 0);
                addUnit(project, unit, "Child", 0);
                addCase(project, unit, "Case", 0);

                var copy = TestUnitCloneController.DeepClone(null, new[] { unit }, project, unit, AttributeMaterialization.Reluctant).Single();

                Assert.Equal(unit.ID, copy.Parent.ID);
                Assert.Equal(new[] { "Child", "Unit" }, unit.ChildTestUnits.Select(child => child.Title));
                Assert.Equal("Child", copy.ChildTestUnits.Single().Title);
                var copiedCase = copy.ChildTestCases.Single();
                Assert.Equal("Steps of Case", copiedCase.PrimaryVariant.TestStepsDescription);
                Assert.NotEqual(unit.ChildTestCases.Single().ID, copiedCase.ID);
            }
        }

        [Fact]
        public void Searching_test_cases_by_title_finds_the_text_as_written_in_tree_order()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var second = addUnit(project, null, "Second", 1);
                var first = addUnit(project, null, "First", 0);
                addCase(project, second, "Load 100% of users", 0);
                addCase(project, first, "Load 100% fast", 0);
                addCase(project, first, "Load 1000 users", 1);

                var found = project.TestCaseManager.GetTestCasesDeepFlatByFilter("100%", 10);

                Assert.Equal(new[] { "Load 100% fast", "Load 100% of users" }, found.Select(testCase => testCase.Title));
                Assert.Single(project.TestCaseManager.GetTestCasesDeepFlatByFilter("load", 1));
            }
        }

        [Fact]
        public void A_unit_is_referenced_by_a_plan_that_holds_a_case_below_it()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var outer = addUnit(project, null, "Outer", 0);
                var inner = addUnit(project, outer, "Inner", 0);
                var planned = addCase(project, inner, "Planned", 0);
                var other = addUnit(project, null, "Other", 1);
                var unplanned = addCase(project, other, "Unplanned", 0);

                var plannedTestCase = project.TestRunManager.CreateNewPlannedTestCase();
                plannedTestCase.TestCaseID = planned.ID;
                plannedTestCase.Store();

                Assert.True(project.TestUnitManager.HasElementOrChildrenTestPlanReferences(outer));
                Assert.True(project.TestCaseManager.HasElementOrChildrenTestPlanReferences(planned));
                Assert.False(project.TestUnitManager.HasElementOrChildrenTestPlanReferences(other));
                Assert.False(project.TestCaseManager.HasElementOrChildrenTestPlanReferences(unplanned));
            }
        }

        [Fact]
        public void A_case_imported_into_another_project_keeps_its_variant_values_by_title()
        {
            using (var sourceFolder = new ProjectFolder())
            using (var targetFolder = new ProjectFolder())
            {
                var source = sourceFolder.Project;
                var browser = source.TestVariantManager.CreateNewTestVariant();
                browser.Title = "Browser";
                browser.Store();
                foreach (var title in new[] { "Chrome", "Firefox" })
                {
                    var value = source.TestVariantManager.CreateNewTestVariantValue();
                    value.TestVariant = browser;
                    value.Title = title;
                    value.Store();
                }

                var testCase = addCase(source, addUnit(source, null, "Unit", 0), "Case", 0);
                var variantValue = source.TestCaseManager.CreateNewTestCaseVariantValue();
                variantValue.TestCaseVariant = testCase.PrimaryVariant;
                variantValue.TestVariantValue = browser.Values.Single(value => value.Title == "Firefox");
                variantValue.Store();

                var target = targetFolder.Project;
                TestVariantCloneController.Clone(browser, target);
                var copy = TestCaseCloneController.DeepClone(testCase, target, addUnit(target, null, "Imported", 0), AttributeMaterialization.Copies);

                var copiedValue = copy.PrimaryVariant.TestVariantValues.Single();
                Assert.Equal("Firefox", copiedValue.Name);
                Assert.Same(target, copiedValue.Project);
                Assert.True(target.TestVariantManager.HasElementReferences(target.TestVariantManager.GetAllTestVariants()));
            }
        }

        [Fact]
        public void A_new_case_gets_a_variant_per_combination_of_the_preset_its_parent_passes_down()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var manager = project.TestVariantManager;
                var browser = manager.CreateNewTestVariant();
                browser.Title = "Browser";
                browser.Store();
                var preset = manager.CreateNewTestVariantPreset();
                preset.Name = "All browsers";
                preset.Store();
                foreach (var title in new[] { "Chrome", "Firefox" })
                {
                    var value = manager.CreateNewTestVariantValue();
                    value.TestVariant = browser;
                    value.Title = title;
                    value.Store();
                    var group = manager.CreateNewTestVariantPresetValueGroup();
                    group.Preset = preset;
                    group.OrderPosition = preset.PresetValueGroups.Count;
                    group.IsPrimary = title == "Firefox";
                    group.Store();
                    var presetValue = manager.CreateNewTestVariantPresetValue();
                    presetValue.TestVariantPresetValueGroup = group;
                    presetValue.TestVariantValue = value;
                    presetValue.Store();
                }

                var parent = addUnit(project, null, "Web", 0);
                parent.DefaultTestVariantPreset = preset;
                parent.EntailDefaultTestVariantPreset = true;
                parent.Store();
                var child = addUnit(project, parent, "Login", 0);

                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = child;
                TestCaseController.CreateDefaultVariants(testCase, child.EffectiveDefaultTestVariantPreset);
                testCase.PrimaryVariant.TestStepsDescription = "Open the page";
                testCase.Store();

                var variants = project.TestCaseManager.GetTestCaseByID(testCase.ID).Variants;
                Assert.Equal(new[] { "Chrome", "Firefox" }, variants.Select(variant => variant.TestVariantValues.Single().Title));
                Assert.Equal(new[] { false, true }, variants.Select(variant => variant.IsPrimary));
                Assert.Equal("Open the page", variants[1].TestStepsDescription);
                Assert.True(manager.HasElementReferences(manager.GetAllTestVariantPresets()));

                var plain = project.TestCaseManager.CreateNewTestCase();
                plain.TestUnit = parent;
                parent.EntailDefaultTestVariantPreset = false;
                parent.Store();
                TestCaseController.CreateDefaultVariants(plain, addUnit(project, parent, "Other", 1).EffectiveDefaultTestVariantPreset);
                plain.Store();
                Assert.True(project.TestCaseManager.GetTestCaseByID(plain.ID).Variants.Single().IsPrimary);
            }
        }
    }
}
