namespace ExtendedControlsLibrary.Skinning.CustomLabelEdit
{
    /// <summary>
    /// The program's label.
    /// </summary>
    public class MyLabelControl : DevExpress.XtraEditors.LabelControl
    {
    }
}
