/*
 * The main application's HostOptions passes its host straight to the runtime HostOptions base.
 */
namespace SybeNix.Main.Code.AppHost
{
    public class HostOptions : SybeNix.Runtime.Code.AppHost.HostOptions
    {
        public HostOptions(SybeNix.Runtime.Code.AppHost.Host host) : base(host)
        { }
    }
}
