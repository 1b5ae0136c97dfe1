namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    /// <summary>
    /// Called when editing the control of an 
    /// extended list view.
    /// </summary>
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

}
