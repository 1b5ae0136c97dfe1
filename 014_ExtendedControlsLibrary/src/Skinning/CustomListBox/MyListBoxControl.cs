namespace ExtendedControlsLibrary.Skinning.CustomListBox
{
    /// <summary>
    /// The program's list box.
    /// </summary>
    public class MyListBoxControl : DevExpress.XtraEditors.ListBoxControl
    {
    }
}
