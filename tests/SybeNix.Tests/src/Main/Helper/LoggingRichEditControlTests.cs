using System.Windows.Forms;
using SybeNix.Main.Helper;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Helper
{
    /// <summary>
    /// Logs an HTML link whose text contains '#' into a logging rich edit control, clicks inside
    /// the link text and expects LinkClickedEx to report the href.
    /// </summary>
    public class LoggingRichEditControlTests
    {
        [Fact]
        public void A_logged_link_whose_text_holds_a_hash_opens_its_url_when_clicked()
        {
            using (new MainHostProject())
            using (var form = new Form())
            {
                var log = new ClickableLog { Dock = DockStyle.Fill };
                form.Controls.Add(log);
                form.Show();
                string clickedUrl = null;
                log.LinkClickedEx += (sender, e) => clickedUrl = e.LinkUrl;

                log.Log("Created <a href=\"http://tracker/issues/12\">Bug #12</a>");
                // One character past the start of "Bug", so the click lands inside the link text.
                log.ClickAt(log.Text.IndexOf("Bug") + 1);

                Assert.Equal("http://tracker/issues/12", clickedUrl);
            }
        }

        /// <summary>
        /// Exposes a click at a character index by turning it into a point and calling the
        /// protected OnMouseClick.
        /// </summary>
        private sealed class ClickableLog : LoggingRichEditControl
        {
            public void ClickAt(int charIndex)
            {
                var position = GetPositionFromCharIndex(charIndex);
                // Adds 1 px to each coordinate so the point falls inside the character rather than
                // on its edge.
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, position.X + 1, position.Y + 1, 0));
            }
        }
    }
}
