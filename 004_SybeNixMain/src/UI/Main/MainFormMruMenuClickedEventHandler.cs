namespace SybeNix.Main.UI.Main
{
    /// <summary>
    /// Called if the user has clicked at a mru menu button.
    /// </summary>
    public delegate void MainFormMruMenuClickedEventHandler(object sender, MainFormMruMenuClickedEventArgs e);
}
