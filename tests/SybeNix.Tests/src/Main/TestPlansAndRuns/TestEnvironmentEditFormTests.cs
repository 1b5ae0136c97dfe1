/*
 * Opens TestEnvironmentEditForm modally on a stored environment and acts from its Shown handler.
 * That handler must end the dialog with OK or Close, so that ShowDialog returns and the test can
 * assert. One test types a description and confirms with OK; the other records whether the name
 * box can be edited.
 */
using DevExpress.XtraEditors;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.TestPlansAndRuns.TestEnvironments;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.TestPlansAndRuns
{
    public class TestEnvironmentEditFormTests
    {
        [Fact]
        public void OK_takes_the_edited_description_into_the_environment()
        {
            using (var hostProject = new MainHostProject())
            {
                var environment = hostProject.MainHost.CurrentProject.TestEnvironmentManager.CreateNewTestEnvironment();
                environment.Name = "Windows 11";
                environment.Store();

                using (var form = new TestEnvironmentEditForm { TestEnvironment = environment })
                {
                    form.Shown += (s, e) =>
                    {
                        var description = (CombinedHtmlOrMarkdownEditorControl)form.Controls.Find("descriptionControl", true)[0];
                        // The inline images folder is taken from the environment itself.
                        description.SetRawText("German locale", environment.HtmlEditorInlineImagesFolderPath.FullName, null, true, true);
                        form.AcceptButton.PerformClick();
                    };
                    form.ShowDialog();
                }

                // Contains only requires the typed text to appear somewhere within the stored raw
                // description.
                Assert.Contains("German locale", environment.DescriptionRaw);
            }
        }

        [Fact]
        public void A_user_allowed_to_edit_the_environment_can_edit_its_name()
        {
            using (var hostProject = new MainHostProject())
            {
                var environment = hostProject.MainHost.CurrentProject.TestEnvironmentManager.CreateNewTestEnvironment();
                environment.Name = "Windows 11";
                environment.Store();

                bool editable = false;
                using (var form = new TestEnvironmentEditForm { TestEnvironment = environment })
                {
                    form.Shown += (s, e) =>
                    {
                        var title = (TextEdit)form.Controls.Find("titleTextBox", true)[0];
                        // Editable means both enabled and not read-only; if either fails, the test
                        // fails.
                        editable = title.Enabled && !title.Properties.ReadOnly;
                        form.Close();
                    };
                    form.ShowDialog();
                }

                Assert.True(editable);
            }
        }
    }
}
