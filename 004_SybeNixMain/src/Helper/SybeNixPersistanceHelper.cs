/*
 * Saves and restores the Text of three custom editor controls, using each control's Name as the
 * storage key with PersistanceHelper's overloads that take no storage argument. Save and restore
 * reach the same entry only while the control keeps the same Name.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;

namespace SybeNix.Main.Helper
{
    public static class SybeNixPersistanceHelper
    {
        #region Control-Settings
        public static void SaveState(MyComboBoxEdit control)
        {
            PersistanceHelper.SaveValue(control.Name, control.Text);
        }

        public static void SaveState(MyTextEdit control)
        {
            PersistanceHelper.SaveValue(control.Name, control.Text);
        }

        public static void SaveState(MyMemoEdit control)
        {
            PersistanceHelper.SaveValue(control.Name, control.Text);
        }

        public static void RestoreState(MyComboBoxEdit control)
        {
            // The current Text is passed as the default for a missing key; the as-cast sets Text
            // to null when the stored value is not a string.
            control.Text = PersistanceHelper.RestoreValue(control.Name, control.Text) as string;
        }

        public static void RestoreState(MyTextEdit control)
        {
            // Same fallback and cast rule as the combo box overload above.
            control.Text = PersistanceHelper.RestoreValue(control.Name, control.Text) as string;
        }

        public static void RestoreState(MyMemoEdit control)
        {
            control.Text = PersistanceHelper.RestoreValue(control.Name, control.Text) as string;
        }

        #endregion
    }
}
