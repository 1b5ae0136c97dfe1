using System.CodeDom.Compiler;

namespace SybeNix.Main.MiscHelper
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);
}
