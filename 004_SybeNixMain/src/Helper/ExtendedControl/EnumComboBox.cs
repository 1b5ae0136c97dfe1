/*
 * A combo box that lists an enum's values by their descriptions. Each entry pairs the text with
 * the value, and an optional first entry pairs a text with null. SelectedValue reads and selects
 * entries by value. SaveState and RestoreState keep the selected index under the control's name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Helper.ExtendedControl
{
    /// <summary>
    /// Lists the values of an enum by their descriptions in the enum's order, with an optional
    /// empty entry first that stands for no value.
    /// </summary>
    public class EnumComboBox : MyComboBoxEdit
    {
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Enum SelectedValue
        {
            // This returns null both when nothing is selected and when the empty entry is
            // selected.
            get => (SelectedItem as MyTuple<string, Enum>)?.Item2;
            set
            {
                // Setting null selects the empty entry when there is one. Any value not in the
                // list selects nothing.
                SelectedItem = Properties.Items.Cast<MyTuple<string, Enum>>()
                    .FirstOrDefault(item => Equals(item.Item2, value));
                if (SelectedItem == null)
                {
                    SelectedIndex = -1;
                }
            }
        }

        public void Initialize(Type enumType, string emptyItemText) => Initialize(enumType, emptyItemText, new Enum[0]);

        /// <summary>
        /// Fills the list with the values of enumType but the excluded ones.
        /// </summary>
        public void Initialize(Type enumType, string emptyItemText, Enum[] excludedValues)
        {
            if (!enumType.IsEnum)
            {
                throw new ArgumentException(Resources.SR_EnumComboBox_Initialize_TMustBeAnEnum);
            }

            // The text editor is disabled, so the user can only pick one of the listed entries.
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Properties.Items.Clear();
            // A null or empty text means no empty entry is added.
            if (!string.IsNullOrEmpty(emptyItemText))
            {
                Properties.Items.Add(new MyTuple<string, Enum>(emptyItemText, null));
            }

            // Enum members that share a number yield equal values, and Distinct keeps only one
            // entry for them. For example, with A = 1 and B = 1, only one entry appears.
            foreach (var value in Enum.GetValues(enumType).Cast<Enum>().Distinct().Except(excludedValues))
            {
                Properties.Items.Add(new MyTuple<string, Enum>(StringHelper.GetEnumDescription(value), value));
            }
        }

        public void SaveState() => PersistanceHelper.SaveValue(Name + ".SelectedIndex", SelectedIndex);

        public void RestoreState()
        {
            // The index is read back by position, not by value. With nothing stored, it defaults
            // to -1, which clears the selection.
            var index = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(Name + ".SelectedIndex"), -1);
            // A saved index beyond the current items is ignored; for example, 5 with three entries
            // leaves the selection as it is.
            if (index < Properties.Items.Count)
            {
                SelectedIndex = index;
            }
        }
    }
}
