namespace ExtendedControlsLibrary.Skinning.CustomDropDownButton
{
    /// <summary>
    /// The program's button with a drop-down menu.
    /// </summary>
    public class MyDropDownButton : DevExpress.XtraEditors.DropDownButton
    {
    }
}
