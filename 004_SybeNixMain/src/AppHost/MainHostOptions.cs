/*
 * Options for the main host; the constructor only forwards the host to the base class.
 */
using SybeNix.Runtime.Code.AppHost;

namespace SybeNix.Main.AppHost
{
    public class MainHostOptions : RuntimeAppBaseHostOptions
    {
        public MainHostOptions(RuntimeAppBaseHost host) : base(host)
        {
        }
    }
}
