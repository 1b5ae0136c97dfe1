namespace ExtendedControlsLibrary.Skinning.CustomCheckEdit
{
    /// <summary>
    /// The program's check box.
    /// </summary>
    public class MyCheckEdit : DevExpress.XtraEditors.CheckEdit
    {
    }
}
