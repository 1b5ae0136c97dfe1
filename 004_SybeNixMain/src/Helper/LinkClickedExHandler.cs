/*
 * Event handler signature for an extended link clicked event.
 */
namespace SybeNix.Main.Helper
{
    public delegate void LinkClickedExHandler(object sender, LinkClickedExEventArgs args);
}
