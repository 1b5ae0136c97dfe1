namespace ExtendedControlsLibrary.Skinning.CustomFilterControl
{
    /// <summary>
    /// The program's filter editor.
    /// </summary>
    public class MyFilterControl : DevExpress.XtraEditors.FilterControl
    {
    }
}
