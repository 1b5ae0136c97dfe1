namespace ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit
{
    /// <summary>
    /// The program's hyperlink field.
    /// </summary>
    public class MyHyperLinkEdit : DevExpress.XtraEditors.HyperLinkEdit
    {
    }
}
