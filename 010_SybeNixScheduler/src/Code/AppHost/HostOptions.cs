/*
 * Scheduler host options that pass the host to the runtime base unchanged.
 */
namespace SybeNix.Scheduler.Code.AppHost
{
    public class HostOptions : Runtime.Code.AppHost.HostOptions
    {
        public HostOptions(Runtime.Code.AppHost.Host host)
            : base(host)
        {
        }
    }
}
