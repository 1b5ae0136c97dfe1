/*
 * Declares the callback signature for events that carry AppCommandEventArgs.
 */
namespace SybeNix.Main.UI.Helper.ExtendedWebBrowser
{    
    public delegate void AppCommandEventHandler (object sender, AppCommandEventArgs e);
}
