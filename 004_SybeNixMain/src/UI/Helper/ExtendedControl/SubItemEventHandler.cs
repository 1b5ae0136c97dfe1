namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    /// <summary>
    /// Called when clicking on a subitem.
    /// </summary>
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
}
