// Stand-in for DevExpress XtraEditors.Controls: the items of combo boxes and checked lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls {
    public class ComboBoxItem {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() => Convert.ToString(Value);
    }

    public class ImageComboBoxItem : ComboBoxItem {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? base.ToString();
    }

    public class CheckedListBoxItem {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    /// <summary>A list of items that tells its owner when it changes.</summary>
    public class ItemCollectionBase<T> : Collection<T> {
        int updating;
        internal event EventHandler Changed;

        public void AddRange(IEnumerable items) { BeginUpdate(); try { foreach (T i in items) Add(i); } finally { EndUpdate(); } }
        public void BeginUpdate() => updating++;
        public void EndUpdate() { updating--; OnChanged(); }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        void OnChanged() { if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A ComboBoxItem stands in the list as its Value: the list, SelectedItem and the edit value hold the value.</summary>
    public class ComboBoxItemCollection : ItemCollectionBase<object> {
        public object GetItem(int index) => this[index];
        public new int Add(object item) { base.Add(item); return Count - 1; }
        protected override void InsertItem(int index, object item) => base.InsertItem(index, item is ComboBoxItem c ? c.Value : item);
    }

    public class ImageComboBoxItemCollection : ItemCollectionBase<ImageComboBoxItem> {
        public void Add(string description, object value, int imageIndex) => Add(new ImageComboBoxItem(description, value, imageIndex));
        public ImageComboBoxItem GetItem(object value) {
            foreach (var i in this) if (Equals(i.Value, value)) return i;
            return null;
        }
    }

    public class CheckedListBoxItemCollection : ItemCollectionBase<CheckedListBoxItem> {
        public int Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); return Count - 1; }
        public int Add(object value, bool isChecked) { base.Add(new CheckedListBoxItem(value, isChecked)); return Count - 1; }
        public int Add(object value, string description) { base.Add(new CheckedListBoxItem(value, description)); return Count - 1; }
    }
}
