namespace ExtendedControlsLibrary.Skinning.CustomSplitContainer
{
    /// <summary>
    /// The program's plain split container (the Windows Forms one, whose splitter state the
    /// program persists).
    /// </summary>
    public class MySimpleSplitContainerControl : System.Windows.Forms.SplitContainer
    {
    }
}
