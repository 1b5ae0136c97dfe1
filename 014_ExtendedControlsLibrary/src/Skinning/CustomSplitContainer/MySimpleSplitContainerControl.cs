namespace ExtendedControlsLibrary.Skinning.CustomSplitContainer
{
    /// <summary>
    /// The program's split container.
    /// </summary>
    public class MySimpleSplitContainerControl : DevExpress.XtraEditors.SplitContainerControl
    {
    }
}
