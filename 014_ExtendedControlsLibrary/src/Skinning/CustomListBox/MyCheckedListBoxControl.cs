namespace ExtendedControlsLibrary.Skinning.CustomListBox
{
    /// <summary>
    /// The program's checked list box.
    /// </summary>
    public class MyCheckedListBoxControl : DevExpress.XtraEditors.CheckedListBoxControl
    {
    }
}
