// Stand-in for DevExpress XtraEditors: list boxes over ListBox and CheckedListBox.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;

namespace DevExpress.XtraEditors {
    public enum CheckMode { Multiple, Single }

    /// <summary>A list box whose items its view info's painter draws.</summary>
    public class BaseListBoxControl : ListBox, ISupportInitialize {

        /// <summary>
        /// Empty in this stub, unlike DevExpress, where BeginInit holds back updates until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        BaseStyleControlViewInfo viewInfo;

        public BaseListBoxControl() {
            Appearance = new AppearanceObject().BindTo(this);
            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected virtual BaseStyleControlViewInfo CreateViewInfo() => new BaseListBoxViewInfo(this);

        protected override void OnDrawItem(DrawItemEventArgs e) {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            if (viewInfo == null) viewInfo = CreateViewInfo();
            var selected = (e.State & DrawItemState.Selected) != 0;
            var appearance = new AppearanceObject { Font = e.Font, ForeColor = selected ? SystemColors.HighlightText : ForeColor, BackColor = selected ? SystemColors.Highlight : BackColor };
            var args = new ListBoxItemObjectInfoArgs(new GraphicsCache(e.Graphics), e.Bounds, appearance, GetItemText(Items[e.Index]), e.State);
            ((viewInfo as BaseListBoxViewInfo)?.ItemPainter ?? new ListBoxItemPainter()).Draw(args);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
    }

    public class ListBoxControl : BaseListBoxControl {
    }

    /// <summary>A checked list whose items are CheckedListBoxItems; checks stay in the items.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize {

        /// <summary>
        /// Empty here as well, so nothing is deferred between BeginInit and EndInit as it is in
        /// DevExpress.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        bool syncing;

        public CheckedListBoxControl() {
            Appearance = new AppearanceObject().BindTo(this);
            IntegralHeight = false;
            Items.Changed += (s, e) => Rebuild();
            base.ItemCheck += OnBaseItemCheck;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public CheckStyles CheckStyle { get; set; }
        public CheckMode CheckMode { get; set; }

        public new event Controls.ItemCheckEventHandler ItemCheck;
        public event ItemCheckingEventHandler ItemChecking;

        public new IList<CheckedListBoxItem> CheckedItems => Items.Where(i => i.CheckState == CheckState.Checked).ToList();
        public int CheckedItemsCount => CheckedItems.Count;

        public new bool GetItemChecked(int index) => Items[index].CheckState == CheckState.Checked;
        public new void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);

        public new void SetItemCheckState(int index, CheckState state) {
            if (index >= 0 && index < base.Items.Count) base.SetItemCheckState(index, state);
        }

        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }

        public string GetItemText(int index) => Items[index].ToString();

        void OnBaseItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
            if (syncing) return;
            var item = Items[e.Index];
            var checking = new ItemCheckingEventArgs(e.Index, e.NewValue, e.CurrentValue);
            ItemChecking?.Invoke(this, checking);
            if (checking.Cancel || !item.Enabled) { e.NewValue = e.CurrentValue; return; }
            e.NewValue = checking.NewValue;
            item.CheckState = e.NewValue;
            if (CheckMode == CheckMode.Single && e.NewValue == CheckState.Checked) {
                syncing = true;
                for (int i = 0; i < Items.Count; i++)
                    if (i != e.Index && Items[i].CheckState != CheckState.Unchecked) { Items[i].CheckState = CheckState.Unchecked; base.SetItemCheckState(i, CheckState.Unchecked); }
                syncing = false;
            }
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }

        void Rebuild() {
            syncing = true;
            BeginUpdate();
            base.Items.Clear();
            foreach (var i in Items) base.Items.Add(i, i.CheckState);
            EndUpdate();
            syncing = false;
        }
    }
}
