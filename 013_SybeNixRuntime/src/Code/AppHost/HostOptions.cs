namespace SybeNix.Runtime.Code.AppHost
{
    /// <summary>
    /// The user's options of one host.
    /// </summary>
    public class HostOptions
    {
        public HostOptions(Host host)
        {
            Host = host;
        }

        public Host Host { get; }
    }
}
