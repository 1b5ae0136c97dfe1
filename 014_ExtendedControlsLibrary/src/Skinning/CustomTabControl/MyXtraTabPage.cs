namespace ExtendedControlsLibrary.Skinning.CustomTabControl
{
    /// <summary>
    /// A page of MyXtraTabControl.
    /// </summary>
    public class MyXtraTabPage : DevExpress.XtraTab.XtraTabPage
    {
    }
}
