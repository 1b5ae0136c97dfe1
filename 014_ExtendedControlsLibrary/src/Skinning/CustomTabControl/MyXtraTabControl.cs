namespace ExtendedControlsLibrary.Skinning.CustomTabControl
{
    /// <summary>
    /// The program's tab control.
    /// </summary>
    public class MyXtraTabControl : DevExpress.XtraTab.XtraTabControl
    {
    }
}
