/*
 * Checks that unchecking default credentials in SmtpConfigurationForm shows the user name and
 * password stored in the current project's settings, which are set before the form is created.
 */
using DevExpress.XtraEditors;
using SybeNix.Main.EMail;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.EMail
{
    public class SmtpConfigurationFormTests
    {
        [Fact]
        public void Unchecking_default_credentials_shows_the_stored_user_and_password_again()
        {
            using (var hostProject = new MainHostProject())
            {
                var settings = hostProject.MainHost.CurrentProject.Settings;
                settings.SmtpUseDefaultCredentials = true;
                settings.SmtpUserName = "mailer";
                settings.SmtpUserPassword = "secret";

                string user = null, password = null;
                using (var form = new SmtpConfigurationForm())
                {
                    // The box is unchecked in Shown, after the form has filled its controls; the
                    // texts are captured into locals and Close ends ShowDialog.
                    form.Shown += (s, e) =>
                    {
                        ((CheckEdit)form.Controls.Find("useDefaultCredentialsCheckEdit", true)[0]).Checked = false;
                        user = form.Controls.Find("userTextEdit", true)[0].Text;
                        password = form.Controls.Find("passwordTextEdit", true)[0].Text;
                        form.Close();
                    };
                    form.ShowDialog();
                }

                // Asserted after the dialog has closed.
                Assert.Equal("mailer", user);
                Assert.Equal("secret", password);
            }
        }
    }
}
