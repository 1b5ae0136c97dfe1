namespace ExtendedControlsLibrary.Skinning.CustomDateEdit
{
    /// <summary>
    /// The program's date field.
    /// </summary>
    public class MyDateEdit : DevExpress.XtraEditors.DateEdit
    {
    }
}
