namespace ExtendedControlsLibrary.Skinning.CustomComboBoxEdit
{
    /// <summary>
    /// The program's combo box.
    /// </summary>
    public class MyComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit
    {
    }
}
