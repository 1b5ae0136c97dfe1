using System.CodeDom.Compiler;

namespace SybeNix.Main.DynamicCodeLoader
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void CheckDownloadModuleCompletedEventHandler(object sender, CheckDownloadModuleCompletedEventArgs e);
}
