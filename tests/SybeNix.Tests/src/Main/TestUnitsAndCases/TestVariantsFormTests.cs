/*
 * Stores one preset, shows TestVariantsForm and selects the tab page holding
 * TestVariantPresetsControl. The test then reads that control's grid DataSource and checks that
 * only the stored preset is listed, by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using SybeNix.Main.TestUnitsAndCases.TestVariantPresets;
using SybeNix.Main.TestUnitsAndCases.TestVariants;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class TestVariantsFormTests
    {
        [Fact]
        public void The_test_variants_form_lists_the_projects_presets_on_its_presets_page()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new TestVariantsForm())
            {
                var preset = hostProject.MainHost.CurrentProject.TestVariantManager.CreateNewTestVariantPreset();
                preset.Name = "All browsers";
                preset.Store();

                form.Show();
                var presetsControl = all(form).OfType<TestVariantPresetsControl>().Single();
                var tabs = all(form).OfType<XtraTabControl>().Single();
                // The cast assumes the presets control's direct parent is a tab page. Selecting
                // that page lets it load its list.
                tabs.SelectedTabPage = (XtraTabPage)presetsControl.Parent;
                // Pending messages run here, so the grid's data source is set before it is read.
                Application.DoEvents();

                // DataSource is cast to a sequence of presets. The project is new, so the one
                // preset stored above is all it should hold.
                var listed = (IEnumerable<TestVariantPreset>)all(presetsControl).OfType<GridControl>().Single().DataSource;
                Assert.Equal(new[] { "All browsers" }, listed.Select(p => p.Name));
            }
        }

        private static IEnumerable<Control> all(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
    }
}
