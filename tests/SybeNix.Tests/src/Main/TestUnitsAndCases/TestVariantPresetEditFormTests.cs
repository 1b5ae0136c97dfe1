/*
 * Tests the preset editing form and the presets page. presetWithChrome stores a test variant with
 * one value and a preset whose single primary group holds that value. The form is initialized with
 * this preset, shown, and its grid read through GridView display texts. Other tests add a second
 * group and remove a row before OK, run "Add all", or read the group count on the presets page of
 * TestVariantsForm. Controls are found by type or Name through the recursive all().
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SybeNix.Main.TestUnitsAndCases.TestVariantPresets;
using SybeNix.Main.TestUnitsAndCases.TestVariants;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class TestVariantPresetEditFormTests
    {
        [Fact]
        public void The_preset_edit_form_shows_the_value_of_each_assigned_combination()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new TestVariantPresetEditFormNew())
            {
                // Initialize gets the preset before Show, so the grid is filled when the form
                // first appears.
                form.Initialize(presetWithChrome(hostProject.MainHost.CurrentProject));
                form.Show();

                var view = (GridView)all(form).OfType<GridControl>().Single(g => g.Name == "assignedVariantsGridControl").MainView;
                // "Browser" is the title of the test variant created in presetWithChrome. That
                // name is used here as the grid column holding each group's value.
                Assert.Equal(new[] { "Chrome" }, Enumerable.Range(0, view.DataRowCount).Select(row => view.GetRowCellDisplayText(row, "Browser")));
            }
        }

        [Fact]
        public void A_combination_removed_in_the_preset_edit_form_leaves_the_grid_and_is_not_stored_again()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new TestVariantPresetEditFormNew())
            {
                var manager = hostProject.MainHost.CurrentProject.TestVariantManager;
                var preset = presetWithChrome(hostProject.MainHost.CurrentProject);
                // A second value of the same test variant. Single() works because presetWithChrome
                // created the only test variant.
                var firefox = manager.CreateNewTestVariantValue();
                firefox.Title = "Firefox";
                firefox.TestVariant = manager.GetAllTestVariants().Single();
                firefox.Store();
                var group = manager.CreateNewTestVariantPresetValueGroup();
                group.Preset = preset;
                // The second group is not marked primary. It comes after the first group through
                // OrderPosition 1.
                group.OrderPosition = 1;
                group.Store();
                var presetValue = manager.CreateNewTestVariantPresetValue();
                presetValue.TestVariantPresetValueGroup = group;
                presetValue.TestVariantValue = firefox;
                presetValue.Store();
                form.Initialize(preset);
                form.Show();
                var grid = all(form).OfType<GridControl>().Single(g => g.Name == "assignedVariantsGridControl");
                // Selects the one tab page whose descendants include the grid, so the grid is on
                // screen before rows are picked.
                all(form).OfType<XtraTabControl>().Single().SelectedTabPage = all(form).OfType<XtraTabPage>().Single(p => all(p).Contains(grid));
                var view = (GridView)grid.MainView;
                view.ClearSelection();
                // Only row 0, the primary group from presetWithChrome, is selected, so Remove
                // takes out just that group.
                view.SelectRow(0);

                all(form).OfType<Button>().Single(b => b.Name == "buttonRemove").PerformClick();
                Assert.Equal(new[] { "Firefox" }, Enumerable.Range(0, view.DataRowCount).Select(row => view.GetRowCellDisplayText(row, "Browser")));
                // OK stores the preset. The test then reads it back from the manager, not from the
                // form.
                all(form).OfType<Button>().Single(b => b.Name == "buttonOK").PerformClick();

                var stored = manager.GetTestVariantPresetByID(preset.ID).PresetValueGroups;
                // Only the second group is left, holding the second value.
                Assert.Equal(new[] { firefox.ID }, stored.Select(g => g.PresetValues.Single().TestVariantValueID));
                // The group left over was stored as not primary. After OK it must be the primary
                // group.
                Assert.True(stored.Single().IsPrimary);
            }
        }

        [Fact]
        public void Add_all_in_the_preset_edit_form_makes_the_combinations_of_every_test_variant()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new TestVariantPresetEditFormNew())
            {
                var manager = hostProject.MainHost.CurrentProject.TestVariantManager;
                var preset = presetWithChrome(hostProject.MainHost.CurrentProject);
                // Adds two more test variants, "OS" and "Language", with one value each, so three
                // test variants exist before "Add all".
                foreach (var title in new[] { "OS", "Language" })
                {
                    var variant = manager.CreateNewTestVariant();
                    variant.Title = title;
                    variant.Store();
                    var value = manager.CreateNewTestVariantValue();
                    value.Title = title + " value";
                    value.TestVariant = variant;
                    value.Store();
                }
                form.Initialize(preset);
                form.Show();
                var grid = all(form).OfType<GridControl>().Single(g => g.Name == "assignedVariantsGridControl");
                all(form).OfType<XtraTabControl>().Single().SelectedTabPage = all(form).OfType<XtraTabPage>().Single(p => all(p).Contains(grid));

                all(form).OfType<Button>().Single(b => b.Name == "buttonAddAll").PerformClick();

                // The grid row count is read straight after the click, with no DoEvents in
                // between.
                Assert.Equal(8, ((GridView)grid.MainView).DataRowCount);
            }
        }

        [Fact]
        public void The_presets_page_shows_how_many_value_groups_each_preset_has()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new TestVariantsForm())
            {
                presetWithChrome(hostProject.MainHost.CurrentProject);
                form.Show();
                var presetsControl = all(form).OfType<TestVariantPresetsControl>().Single();
                // The cast assumes TestVariantPresetsControl sits directly on a tab page.
                // Selecting that page brings the control into view.
                all(form).OfType<XtraTabControl>().Single().SelectedTabPage = (XtraTabPage)presetsControl.Parent;
                // Lets pending messages run, so work triggered by switching tabs finishes before
                // the grid is read.
                Application.DoEvents();

                var view = (GridView)all(presetsControl).OfType<GridControl>().Single().MainView;
                // presetWithChrome stored exactly one value group, so the count column shows "1"
                // as display text.
                Assert.Equal("1", view.GetRowCellDisplayText(0, "PresetValueGroupsCount"));
            }
        }

        /// <summary>
        /// Objects are stored in the order they are referenced: test variant, value, preset, group,
        /// preset value. The group is marked primary, and the preset gets a UI category as well as
        /// a name.
        /// </summary>
        private static TestVariantPreset presetWithChrome(SybeNix.Runtime.Code.BusinessLogic.Projects.Project project)
        {
            var manager = project.TestVariantManager;
            var variant = manager.CreateNewTestVariant();
            variant.Title = "Browser";
            variant.Store();
            var value = manager.CreateNewTestVariantValue();
            value.Title = "Chrome";
            value.TestVariant = variant;
            value.Store();
            var preset = manager.CreateNewTestVariantPreset();
            preset.Name = "Browsers";
            preset.UICategoryName = "Web";
            preset.Store();
            var group = manager.CreateNewTestVariantPresetValueGroup();
            group.Preset = preset;
            group.IsPrimary = true;
            group.Store();
            var presetValue = manager.CreateNewTestVariantPresetValue();
            presetValue.TestVariantPresetValueGroup = group;
            presetValue.TestVariantValue = value;
            presetValue.Store();
            return preset;
        }

        private static IEnumerable<Control> all(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
    }
}
