/*
 * Event handler signature for clicks on the main form's MRU menu.
 */
namespace SybeNix.Main.Main
{
    public delegate void MainFormMruMenuClickedEventHandler(object sender, MainFormMruMenuClickedEventArgs e);
}
