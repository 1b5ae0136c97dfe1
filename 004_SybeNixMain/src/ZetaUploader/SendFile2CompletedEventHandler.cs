using System.CodeDom.Compiler;

namespace SybeNix.Main.ZetaUploader
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void SendFile2CompletedEventHandler(object sender, SendFile2CompletedEventArgs e);
}
