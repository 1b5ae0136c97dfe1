/*
 * Opens TestUnitEditForm on a stored top-level unit and picks a stored preset in its
 * TestVariantPresetsSelectControl. After a click on OK, the test checks that the unit's
 * DefaultTestVariantPreset is that preset.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Main.TestUnitsAndCases.TestVariantPresets;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class TestUnitEditFormTests
    {
        [Fact]
        public void A_default_preset_picked_for_a_top_level_test_unit_is_kept_on_OK()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new TestUnitEditForm())
            {
                var project = hostProject.MainHost.CurrentProject;
                var preset = project.TestVariantManager.CreateNewTestVariantPreset();
                preset.Name = "Browsers";
                preset.Store();
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                form.TestUnit = unit;
                // The form is shown before its child controls are looked up and driven.
                form.Show();

                all(form).OfType<TestVariantPresetsSelectControl>().Single().SelectedPreset = preset;
                // The OK button is found by its Name. Single() fails if the form has no such
                // button, or more than one.
                all(form).OfType<Button>().Single(b => b.Name == "buttonOK").PerformClick();

                // IDs are compared, since the form may hand back a different instance for the same
                // preset. The null-conditional operator turns a missing default into a failed
                // assertion instead of an exception.
                Assert.Equal(preset.ID, unit.DefaultTestVariantPreset?.ID);
            }
        }

        /// <summary>
        /// Walks the whole control tree depth first, yielding each child before that child's own
        /// children. Lookups by type then also reach controls nested inside panels and tab pages.
        /// </summary>
        private static IEnumerable<Control> all(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
    }
}
