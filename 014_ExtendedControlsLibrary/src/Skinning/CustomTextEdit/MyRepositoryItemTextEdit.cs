namespace ExtendedControlsLibrary.Skinning.CustomTextEdit
{
    /// <summary>
    /// The in-place text editor of grid and tree cells.
    /// </summary>
    public class MyRepositoryItemTextEdit : DevExpress.XtraEditors.Repository.RepositoryItemTextEdit
    {
    }
}
