/*
 * Callback that generates an HTML file and returns the generator result.
 */
namespace SybeNix.Main.Print
{
    public delegate HtmlFileGeneratorResult HtmlFileGenerator();
}
