/*
 * Outcome of handling a browser event: default, stop routing or continue routing.
 */
namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
    public enum EventHandled
    {
        Default = 0x00,

        StopRouting = 0x01,
        ContinueRouting = 0x02,
    }
}
