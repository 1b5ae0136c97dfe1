/*
 * Checks that the global project settings form, once accepted, writes the external-tool switch and
 * the review setting to the project's settings table. The test walks the form's whole control tree
 * to find the switch's check box and the review editor's property grid. It sets both, presses the
 * accept button and reads each value back by name with a parameterized query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Project.Settings;
using SybeNix.Runtime.Code.BusinessLogic.Projects.SettingProperties;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Project
{
    public class ProjectSettingsFormTests
    {
        [Fact]
        public void The_project_settings_form_stores_the_external_tool_switch_and_the_review_setting()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new GlobalProjectSettingsForm())
            {
                form.Show();
                // Each settings check box carries in Tag the PropertyInfo it edits, which is how
                // the right one is picked.
                all(form).OfType<MyCheckEdit>().Single(c => ((PropertyInfo)c.Tag).Name == "EnableExternalToolCallingDuringTestRuns").Checked = true;
                var review = all(form).OfType<ProjectReviewSettingsEditUserControl>().Single();
                ((ProjectReviewSettingsPropertyGridProvider)all(review).OfType<ExtendedPropertyGridControl>().Single().SelectedObject).EnableReview = true;
                form.AcceptButton.PerformClick();

                var q = hostProject.MainHost.CurrentProject.DataQuerier;
                foreach (var name in new[] { "EnableExternalToolCallingDuringTestRuns", "Review.EnableReview" })
                {
                    // Both values must be stored as the text True. The review one is stored under
                    // its name with the Review prefix.
                    Assert.Equal("True", q.ExecuteValue("SELECT [Value] FROM [ProjectSettings] WHERE [Name]=@Name",
                        q.CreateParameterCollection(q.CreateParameter("@Name", name))));
                }
            }
        }

        /// <summary>
        /// Yields each child and then, recursively, its descendants, depth first, so controls
        /// nested in panels and user controls are found. A control with no children adds nothing.
        /// </summary>
        private static IEnumerable<Control> all(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
    }
}
