/*
 * Stores three text modules, one per category, all sharing HTML that holds a known and an unknown
 * placeholder. It then checks which modules an editor of the TestCase category is offered, how
 * lookup by name matches, and how placeholders are expanded.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
using Xunit;

namespace SybeNix.Tests.Runtime.Projects
{
    public class HtmlEditorTextModuleTests
    {
        [Fact]
        public void An_editor_offers_the_text_modules_of_its_category_and_the_user_defined_ones_with_their_placeholders_expanded()
        {
            using (var folder = new ProjectFolder())
            {
                var controller = new HtmlEditorTextModuleController(folder.Project);
                foreach (var module in new[] { ("Greeting", TextModuleCategory.UserDefinedTexts), ("Steps", TextModuleCategory.TestCase), ("Intro", TextModuleCategory.PresentationText) })
                {
                    var textModule = controller.CreateNewHtmlEditorTextModule();
                    textModule.Name = module.Item1;
                    textModule.Category = module.Item2;
                    textModule.Html = "<p>{ProjectName} {Unknown}</p>";
                    textModule.Store();
                }

                // Intro, a presentation text, must be left out, while the user-defined Greeting is
                // offered alongside the test case module.
                var offered = controller.GetHtmlEditorTextModulesByCategory(TextModuleCategory.TestCase);

                Assert.Equal(new[] { "Greeting", "Steps" }, offered.Select(m => m.Name).ToArray());
                // The padded, lower-case name still finds Steps, so lookup by name ignores
                // surrounding blanks and letter case.
                Assert.Equal("Steps", controller.GetHtmlEditorTextModuleByName(" steps ").Name);
                // {ProjectName} is replaced by the project's name, while {Unknown} stays as
                // written.
                Assert.Equal("<p>" + folder.Project.ProjectName + " {Unknown}</p>", folder.Project.Settings.ExpandTinyPlaceholders(offered[0].Html));
            }
        }
    }
}
