/*
 * Event handler signature for app command events in the extended web browser.
 */
namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
    public delegate void AppCommandEventHandler(object sender, AppCommandEventArgs e);
}
