/*
 * Drives the HTML editor control: stored HTML whose images use a placeholder host is loaded
 * against a real folder and read back, and selected text is wrapped in tags.
 */
using System.IO;
using Xunit;
using ZetaHtmlEditControl.Code.Configuration;
using ZetaHtmlEditControl.UI;

namespace SybeNix.Tests.ZetaLibraries
{
    public class HtmlEditControlTests
    {
        [Fact]
        public void Stored_html_keeps_its_images_under_the_placeholder_and_reads_back_as_set()
        {
            var folder = Path.Combine(Path.GetTempPath(), "images");
            const string stored = "<p>Step&nbsp;1 <img src=\"http://pseudo-image-folder-path/shot.png\" /></p>";
            using (var editor = new HtmlEditUserControl())
            {
                // Loading swaps the placeholder host for the folder's file URI, and
                // GetDocumentText with the same folder swaps it back, so the round trip returns
                // stored unchanged.
                editor.HtmlEditControl.SetDocumentText(stored, folder, true);

                Assert.DoesNotContain("pseudo-image-folder-path", editor.HtmlEditControl.DocumentText);
                Assert.Contains(new System.Uri(folder).AbsoluteUri + "/shot.png", editor.HtmlEditControl.DocumentText);
                Assert.Equal(stored, editor.HtmlEditControl.GetDocumentText(folder, true));

                // With this option set, &nbsp; in the read-back text becomes a plain space.
                editor.Configure(new HtmlEditControlConfiguration { ReplaceNonBreakingSpaceOnGet = true });
                Assert.Equal("<p>Step 1 <img src=\"http://pseudo-image-folder-path/shot.png\" /></p>",
                    editor.HtmlEditControl.GetDocumentText(folder, true));
            }
        }

        [Fact]
        public void Formatting_wraps_the_selected_text_in_tags()
        {
            using (var editor = new HtmlEditUserControl())
            {
                editor.HtmlEditControl.DocumentText = "a word here";
                // Start 2 and length 4 cover "word" in "a word here".
                editor.HtmlEditControl.Select(2, 4);
                editor.HtmlEditControl.WrapSelection("<b>", "</b>");

                Assert.Equal("a <b>word</b> here", editor.HtmlEditControl.DocumentText);
            }
        }
    }
}
