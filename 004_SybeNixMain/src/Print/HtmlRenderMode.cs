/*
 * How HTML is rendered; printing to paper is the only mode.
 */
namespace SybeNix.Main.Print
{
    public enum HtmlRenderMode
    {
        PrintToPaper = 0,
    }
}
