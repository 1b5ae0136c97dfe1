using System.CodeDom.Compiler;

namespace SybeNix.Main.CheckUpdate
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void IsUpdatePresentCompletedEventHandler(object sender, IsUpdatePresentCompletedEventArgs e);
}
