using System;
using System.Collections.Generic;
using System.Linq;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace ExtendedControlsLibrary.Skinning.CustomListBox
{
    /// <summary>
    /// The program's checked list box; it reads, sets and persists its checks by the items'
    /// texts, so a list filled in another order or with other items keeps them.
    /// </summary>
    public class MyCheckedListBoxControl : DevExpress.XtraEditors.CheckedListBoxControl
    {
        private const char ChecksSeparator = ';';

        /// <summary>
        /// The texts of the checked items, separated by semicolons.
        /// </summary>
        public string GetChecks()
        {
            return string.Join(ChecksSeparator.ToString(), checkedTexts());
        }

        /// <summary>
        /// Checks the items whose texts are in the semicolon-separated list and unchecks the rest.
        /// </summary>
        public void SetChecks(string checks)
        {
            var names = new HashSet<string>(
                (checks ?? string.Empty).Split(new[] { ChecksSeparator }, StringSplitOptions.RemoveEmptyEntries));

            for (var i = 0; i < Items.Count; i++)
            {
                SetItemChecked(i, names.Contains(GetItemText(i)));
            }
        }

        /// <summary>
        /// Stores each item's check under the key followed by the item's text.
        /// </summary>
        public void PersistSettingsByName(IPersistentPairStorage storage, string key)
        {
            for (var i = 0; i < Items.Count; i++)
            {
                PersistanceHelper.SaveValue(storage, itemKey(key, i), GetItemChecked(i).ToString());
            }
        }

        /// <summary>
        /// Restores the checks stored by PersistSettingsByName; items with nothing stored keep
        /// their check.
        /// </summary>
        public void RestoreSettingsByName(IPersistentPairStorage storage, string key)
        {
            for (var i = 0; i < Items.Count; i++)
            {
                if (bool.TryParse(PersistanceHelper.RestoreValue(storage, itemKey(key, i)) as string, out var check))
                {
                    SetItemChecked(i, check);
                }
            }
        }

        private string itemKey(string key, int index) => key + "." + GetItemText(index);

        private IEnumerable<string> checkedTexts() =>
            Enumerable.Range(0, Items.Count).Where(GetItemChecked).Select(GetItemText);
    }
}
