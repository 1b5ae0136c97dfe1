// Stand-in for DevExpress XtraBars: bar items (buttons, sub menus, check, static and edit items) and their links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars {
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class BarShortcut {
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public Keys Key { get; }
        public override string ToString() => Key == Keys.None ? string.Empty : new KeysConverter().ConvertToString(Key);
    }

    public class BarItemImageOptions {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class BarItemAppearances {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class BarItem : Component {
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;

        public event ItemClickEventHandler ItemClick;
        internal event EventHandler Changed;

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public int Id { get; set; } = -1;
        public string Caption { get => caption; set { if (caption == value) return; caption = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { if (enabled == value) return; enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get => visibility; set { if (visibility == value) return; visibility = value; OnChanged(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set { if (ImageOptions.Image == value) return; ImageOptions.Image = value; OnChanged(); } }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }

        internal bool ShownInMenus => visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void PerformClick() => PerformClick(null);

        internal virtual void PerformClick(BarItemLink link) {
            if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        /// <summary>The menu entry that shows this item in a drop-down menu.</summary>
        internal virtual ToolStripItem CreateMenuItem(BarItemLink link) {
            // The entry takes only the caption, glyph, enabled state, hint and shortcut text;
            // Appearance, ItemAppearance and SuperTip are not applied here, whereas DevExpress
            // bars use them to draw the item and its tip.
            var mi = new ToolStripMenuItem(caption, Glyph) { Enabled = enabled, ToolTipText = Hint, Tag = link };
            if (ItemShortcut != null && ItemShortcut.Key != Keys.None) mi.ShortcutKeyDisplayString = ItemShortcut.ToString();
            if (!string.IsNullOrEmpty(ShortcutKeyDisplayString)) mi.ShortcutKeyDisplayString = ShortcutKeyDisplayString;
            mi.Click += (s, e) => PerformClick(link);
            return mi;
        }
    }

    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }

    public class BarButtonItem : BarItem {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }

        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool Down { get; set; }
    }

    public class BarCheckItem : BarItem {
        bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool isChecked) { Manager = manager; this.isChecked = isChecked; manager?.Items.Add(this); }

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; OnChanged(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }

        internal override void PerformClick(BarItemLink link) {
            if (!Enabled) return;
            Checked = !Checked;
            base.PerformClick(link);
        }

        internal override ToolStripItem CreateMenuItem(BarItemLink link) {
            var mi = (ToolStripMenuItem)base.CreateMenuItem(link);
            mi.Checked = isChecked;
            return mi;
        }
    }

    public class BarStaticItem : BarItem {
        public StringAlignment TextAlignment { get; set; }
        public bool AutoSize { get; set; } = true;
        public int Width { get; set; }
    }

    public class BarEditItem : BarItem {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public event EventHandler EditValueChanged;
        public object EditValue { get => editValue; set { editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>An item that holds other items' links: shown as a sub menu.</summary>
    public class BarLinkContainerItem : BarItem {
        public BarLinkContainerItem() {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public event EventHandler Popup;
        public event EventHandler GetItemData;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() => ItemLinks.Clear();

        internal override ToolStripItem CreateMenuItem(BarItemLink link) {
            var mi = new ToolStripMenuItem(Caption, Glyph) { Enabled = Enabled };
            mi.DropDownItems.Add(new ToolStripMenuItem());
            mi.DropDownOpening += (s, e) => {
                GetItemData?.Invoke(this, EventArgs.Empty);
                Popup?.Invoke(this, EventArgs.Empty);
                mi.DropDownItems.Clear();
                ItemLinks.AddMenuItemsTo(mi.DropDownItems);
            };
            return mi;
        }
    }

    public class BarSubItem : BarLinkContainerItem {
        public BarSubItem() { }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
    }

    public class BarItemLink {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption { get => Item.Caption; set => Item.Caption = value; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink> {
        readonly List<BarItemLink> links = new List<BarItemLink>();

        internal BarItemLinkCollection(object owner) { Owner = owner; }

        internal object Owner { get; }
        internal event EventHandler Changed;

        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];

        public BarItemLink Add(BarItem item) => Insert(links.Count, item);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }

        public BarItemLink Insert(int index, BarItem item) {
            var link = new BarItemLink(item);
            links.Insert(Math.Max(0, Math.Min(index, links.Count)), link);
            item.Changed += OnItemChanged;
            OnChanged();
            return link;
        }

        public void Remove(BarItemLink link) { if (links.Remove(link)) OnChanged(); }
        public void RemoveAt(int index) { links.RemoveAt(index); OnChanged(); }
        public void Clear() { links.Clear(); OnChanged(); }
        public bool Contains(BarItemLink link) => links.Contains(link);

        void OnItemChanged(object sender, EventArgs e) => OnChanged();
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Adds a menu entry for every visible link, with separators before groups.</summary>
        internal void AddMenuItemsTo(ToolStripItemCollection items) {
            foreach (var l in links.Where(l => l.Visible && l.Item.ShownInMenus)) {
                if (l.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(l.Item.CreateMenuItem(l));
            }
        }

        public IEnumerator<BarItemLink> GetEnumerator() => links.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LinkPersistInfo {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The links as the designer lists them; each one added becomes a link.</summary>
    public class LinksInfo {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) links.Add(i.Item, i.BeginGroup); }
        public void Add(LinkPersistInfo info) => links.Add(info.Item, info.BeginGroup);
    }

    public class ItemClickEventArgs : EventArgs {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
