using System.Windows.Forms;
using SybeNix.Main.EMail;
using Xunit;

namespace SybeNix.Tests.Main.EMail
{
    /// <summary>
    /// Lays out the e-mail form without showing it and checks that the attachments box and both
    /// buttons fit inside their parent's client area. The control's name is the failure message.
    /// </summary>
    public class SendEMailFormLayoutTests
    {
        [Fact]
        public void The_attachment_row_and_the_buttons_of_the_e_mail_form_lie_inside_its_window()
        {
            using (var form = new SendEMailForm())
            {
                form.PerformLayout();
                foreach (var name in new[] { "attachmentsTextBox", "SendButton", "buttonCancel" })
                {
                    // Searches child controls recursively and takes the first match; it throws if
                    // the name is not found.
                    var control = form.Controls.Find(name, true)[0];
                    Assert.True(control.Parent.ClientRectangle.Contains(control.Bounds), name);
                }
            }
        }
    }
}
