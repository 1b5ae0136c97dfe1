/*
 * Checks that the HTML-to-PDF converter, given a file URI for an HTML page, overwrites an existing
 * target file with a PDF containing the page's text. It works in a random folder under the temp
 * path, which is deleted in finally even if the conversion or an assertion fails.
 */
using System.IO;
using System.Text;
using SybeNix.Main.HtmlConverter;
using Xunit;
using ZetaLongPaths;

namespace SybeNix.Tests.Main.Print
{
    public class PdfExportTests
    {
        [Fact]
        public void A_printed_page_saved_as_PDF_replaces_the_chosen_file_with_a_PDF_of_its_text()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                var html = Path.Combine(folder, "page.html");
                File.WriteAllText(html, "<html><body><p>Login works</p></body></html>");
                var pdf = Path.Combine(folder, "page.pdf");
                // The target is first filled with other text, so the test shows the file is
                // replaced rather than left as it was.
                File.WriteAllText(pdf, "old");

                var converter = new HtmlToPdfHiqConverter();
                converter.SetHtmlText(new System.Uri(html));
                converter.ConvertToFile(new ZlpFileInfo(pdf));

                // Reading the bytes as ASCII lets the PDF header and the page's text be matched as
                // plain strings.
                var text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
                Assert.StartsWith("%PDF", text);
                Assert.Contains("Login works", text);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
