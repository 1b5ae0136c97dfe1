namespace ExtendedControlsLibrary.Skinning.CustomPanel
{
    /// <summary>
    /// The program's panel.
    /// </summary>
    public class MyPanelControl : DevExpress.XtraEditors.PanelControl
    {
    }
}
