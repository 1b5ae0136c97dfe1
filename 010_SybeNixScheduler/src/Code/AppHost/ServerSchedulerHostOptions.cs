/*
 * Scheduler host options; they add nothing beyond passing the host to the base.
 */
using SybeNix.Runtime.Code.AppHost;

namespace SybeNix.Scheduler.Code.AppHost
{
	public class ServerSchedulerHostOptions : RuntimeAppBaseHostOptions
	{
		public ServerSchedulerHostOptions( RuntimeAppBaseHost host )
			: base( host )
		{
		}
	}
}
