using System.CodeDom.Compiler;

namespace SybeNix.Main.CheckUpdate
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void DownloadUpdate2CompletedEventHandler(object sender, DownloadUpdate2CompletedEventArgs e);
}
