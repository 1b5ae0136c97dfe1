namespace ExtendedControlsLibrary.Skinning.CustomTreeList
{
    /// <summary>
    /// The program's tree list.
    /// </summary>
    public class MyTreeList : DevExpress.XtraTreeList.TreeList
    {
    }
}
