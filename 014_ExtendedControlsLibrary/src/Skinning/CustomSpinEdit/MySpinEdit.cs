namespace ExtendedControlsLibrary.Skinning.CustomSpinEdit
{
    /// <summary>
    /// The program's number field.
    /// </summary>
    public class MySpinEdit : DevExpress.XtraEditors.SpinEdit
    {
    }
}
