/*
 * Derives runtime host options, passing the host to the base constructor.
 */
using SybeNix.Runtime.Code.AppHost;

namespace SybeNix.Main.AppHost
{
    /// <summary>
    /// Qualified base name, since bare HostOptions would mean this class.
    /// </summary>
    public class HostOptions : Runtime.Code.AppHost.HostOptions
    {
        public HostOptions(Host host) : base(host)
        {
        }
    }
}
