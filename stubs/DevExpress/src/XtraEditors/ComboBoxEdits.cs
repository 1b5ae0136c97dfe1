// Stand-in for DevExpress XtraEditors: combo box editors over a ComboBox, and the checked combo box over a drop-down list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    public class ComboBoxEdit : PopupBaseEdit {
        public ComboBoxEdit() {
            Combo.SelectedIndexChanged += (s, e) => {
                if (Updating) return;
                OnInnerChanged();
                OnSelectedIndexChanged(e);
            };
            Combo.DropDown += (s, e) => { if (!IsPopupOpen) ShowPopup(); };
            Combo.DropDownClosed += (s, e) => OnPopupClosed();
            Combo.DrawItem += (s, e) => {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, e.Index >= 0 ? Combo.GetItemText(Combo.Items[e.Index]) : Text, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            };
        }

        bool ListOnly => Combo.DropDownStyle == ComboBoxStyle.DropDownList;

        /// <summary>The text of the edit value, also of one that is not in the list.</summary>
        public override string Text {
            get => ListOnly && Combo.SelectedIndex < 0 ? Convert.ToString(EditValue) : base.Text;
            set { base.Text = value; if (ListOnly && Combo.SelectedIndex < 0) EditValue = value; }
        }

        protected ComboBox Combo => (ComboBox)Inner;
        protected override Control CreateInner() => new ComboBox { IntegralHeight = false };
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e) {
            SelectedIndexChanged?.Invoke(this, e);
            SelectedValueChanged?.Invoke(this, e);
        }

        public int SelectedIndex { get => Combo.SelectedIndex; set => Combo.SelectedIndex = value; }

        public object SelectedItem {
            get => SelectedIndex >= 0 ? ItemAt(SelectedIndex) : null;
            set => SelectedIndex = IndexOfValue(value);
        }

        /// <summary>The item the combo box shows at a position.</summary>
        protected virtual object ItemAt(int index) => Properties.Items[index];
        protected virtual int IndexOfValue(object value) => Properties.Items.IndexOf(value);
        protected virtual IEnumerable<object> ListItems => Properties.Items;

        protected override void ShowValueCore(object value) {
            int i = IndexOfValue(value);
            if (i >= 0) Combo.SelectedIndex = i;
            else {
                Combo.SelectedIndex = -1;
                if (!ListOnly) base.ShowValueCore(value);
                else Combo.Invalidate();
            }
        }

        protected override void OnInnerChanged() {
            var i = Combo.SelectedIndex;
            SetValueFromInner(i >= 0 && Combo.Text == Combo.GetItemText(Combo.SelectedItem) ? ItemAt(i) : Combo.Text);
        }

        protected override void ShowPopupCore() { if (!Combo.DroppedDown) Combo.DroppedDown = true; }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            Inner.Visible = true;
            // HideTextEditor is treated the same as DisableTextEditor here, giving a list-only
            // combo box. In DevExpress, HideTextEditor hides the text box and leaves only the
            // buttons.
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.DrawMode = ListOnly ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            // This stub disables a read-only editor. DevExpress keeps a read-only editor enabled
            // and focusable, and only blocks changes to its value.
            Combo.Enabled = !Properties.ReadOnly;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            Combo.Sorted = Properties.Sorted;
            var items = ListItems.ToArray();
            if (!items.SequenceEqual(Combo.Items.Cast<object>())) {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                Combo.Items.AddRange(items);
                Combo.EndUpdate();
                ShowValue();
            }
        }
    }

    /// <summary>
    /// This stub draws items as text only and never uses ImageIndex. DevExpress also draws each
    /// item's image from the editor's image list.
    /// </summary>
    public class ImageComboBoxEdit : ComboBoxEdit {
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();

        protected override object ItemAt(int index) => Properties.Items[index].Value;
        protected override int IndexOfValue(object value) => value is ImageComboBoxItem item ? Properties.Items.IndexOf(item) : Properties.Items.IndexOf(Properties.Items.GetItem(value));
        protected override IEnumerable<object> ListItems => Properties.Items;

        public new ImageComboBoxItem SelectedItem {
            get => SelectedIndex >= 0 ? Properties.Items[SelectedIndex] : null;
            set => SelectedIndex = Properties.Items.IndexOf(value);
        }
    }

    /// <summary>A combo box whose drop-down is a checked list; its value is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit {
        ToolStripDropDown dropDown;

        public CheckedComboBoxEdit() {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.DropDown));
            Inner.Click += (s, e) => ShowPopup();
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        protected override bool ShowsOwnButton(EditorButton b) => false;
        protected override void OnButtonClick(EditorButton button) => ShowPopup();

        string Separator => Properties.SeparatorChar + " ";

        protected override void ShowValueCore(object value) {
            var values = Convert.ToString(value).Split(new[] { Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToList();
            foreach (var i in Properties.Items)
                i.CheckState = values.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
            Inner.Text = string.Join(Separator, Properties.Items.Where(i => i.CheckState == CheckState.Checked));
        }

        protected override void OnInnerChanged() { }

        public void SetEditValue(object value) => EditValue = value;

        public void RefreshEditValue() =>
            EditValue = string.Join(Separator, Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));

        public void CheckAll() {
            foreach (var i in Properties.Items) i.CheckState = CheckState.Checked;
            RefreshEditValue();
        }

        protected override void ShowPopupCore() {
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, Width = Math.Max(Width, 150) };
            if (Properties.SelectAllItemVisible) list.Items.Add(Properties.SelectAllItemCaption, Properties.Items.All(i => i.CheckState == CheckState.Checked));
            foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState);
            list.Height = Math.Min(Properties.DropDownRows, Math.Max(1, list.Items.Count)) * list.ItemHeight + 4;
            int offset = Properties.SelectAllItemVisible ? 1 : 0;
            bool inner = false;
            list.ItemCheck += (s, e) => {
                if (inner) return;
                inner = true;
                if (e.Index < offset) {
                    for (int k = offset; k < list.Items.Count; k++) list.SetItemCheckState(k, e.NewValue);
                    foreach (var i in Properties.Items) i.CheckState = e.NewValue;
                }
                else Properties.Items[e.Index - offset].CheckState = e.NewValue;
                inner = false;
            };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = list.Size });
            // Closing the list here always keeps the new checks, and the items' check states
            // change while the list is still open. The DevExpress popup has OK and Cancel buttons
            // by default, and Cancel drops the changes.
            dropDown.Closed += (s, e) => { RefreshEditValue(); OnPopupClosed(); };
            dropDown.Show(this, 0, Height);
        }
    }
}
