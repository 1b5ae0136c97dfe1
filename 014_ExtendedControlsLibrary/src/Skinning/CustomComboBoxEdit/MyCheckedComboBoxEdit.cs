namespace ExtendedControlsLibrary.Skinning.CustomComboBoxEdit
{
    /// <summary>
    /// The program's combo box with a checked list.
    /// </summary>
    public class MyCheckedComboBoxEdit : DevExpress.XtraEditors.CheckedComboBoxEdit
    {
    }
}
