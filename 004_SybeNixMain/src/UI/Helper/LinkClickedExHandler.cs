/*
 * Declares the callback signature for events that carry LinkClickedExEventArgs.
 */
namespace SybeNix.Main.UI.Helper
{
    public delegate void LinkClickedExHandler(object sender, LinkClickedExEventArgs args);
}
