/*
 * Saves and restores a checked list box's checks by item name through a dictionary-backed pair
 * storage. Every list built here starts fully checked. After restoring onto a reordered list with
 * an extra item, the unchecked Priority stays unchecked and the unsaved Owner stays checked.
 * GetChecks returns the checked names in list order, separated by ';'. SetChecks checks only the
 * names it is given and skips unknown ones.
 */
using System.Collections.Generic;
using ExtendedControlsLibrary.Skinning.CustomListBox;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Xunit;

namespace SybeNix.Tests.ExtendedControlsLibrary
{
    public class MyCheckedListBoxControlTests
    {
        private sealed class MemoryStorage : IPersistentPairStorage
        {
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
            public void PersistValue(string name, object value) => _values[name] = value;
            /// <summary>
            /// Returns null for a name that was never stored.
            /// </summary>
            public object RetrieveValue(string name) => _values.TryGetValue(name, out var v) ? v : null;
            public void DeleteValue(string name) => _values.Remove(name);
            public void Flush() { }
        }

        private static MyCheckedListBoxControl listOf(params string[] names)
        {
            var list = new MyCheckedListBoxControl();
            foreach (var name in names) list.Items.Add(name);
            list.CheckAll();
            return list;
        }

        [Fact]
        public void Restored_checks_follow_the_item_names_and_new_items_stay_checked()
        {
            var storage = new MemoryStorage();
            var saved = listOf("Title", "Priority", "Result");
            // Index 1 is "Priority", so only that item is unchecked before saving.
            saved.SetItemChecked(1, false);
            saved.PersistSettingsByName(storage, "exportTestCasesWizardForm.columnsToExportCheckListBox");

            var restored = listOf("Result", "Owner", "Priority", "Title");
            restored.RestoreSettingsByName(storage, "exportTestCasesWizardForm.columnsToExportCheckListBox");

            // The names follow the restored list's order: Owner stays checked because the storage
            // holds nothing for it, and Priority is left out.
            Assert.Equal("Result;Owner;Title", restored.GetChecks());
        }

        [Fact]
        public void SetChecks_checks_only_the_listed_columns()
        {
            var list = listOf("Title", "Priority", "Result");

            list.SetChecks("Result;Title;Gone");

            // The order comes from the list, not from the string. Priority is unchecked and "Gone"
            // is ignored because no item has that name.
            Assert.Equal("Title;Result", list.GetChecks());
        }
    }
}
