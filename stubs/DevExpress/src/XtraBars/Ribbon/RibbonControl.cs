// Stand-in for DevExpress XtraBars.Ribbon: a ribbon shown as a menu strip (a menu per page, its groups' items inside), its status bar and form.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon {
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }

    public class RibbonPageGroup : Component {
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); }
        public RibbonPageGroup(string text) : this() { Text = text; }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowMinimize { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonPage Page { get; internal set; }
    }

    public class RibbonPage : Component {
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; }
        public RibbonControl Ribbon { get; internal set; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup> {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = page; base.InsertItem(index, item); page.Ribbon?.Rebuild(); }
    }

    public class RibbonPageCollection : Collection<RibbonPage> {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = ribbon; base.InsertItem(index, item); ribbon.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); ribbon.Rebuild(); }
    }

    /// <summary>
    /// A MenuStrip stands in for the ribbon, so pages are drop-down menus rather than tabs of
    /// groups with large buttons as in DevExpress.
    /// </summary>
    public class RibbonControl : MenuStrip, ISupportInitialize, IDXMenuManager {
        int initializing;

        public RibbonControl() {
            Pages = new RibbonPageCollection(this);
            ExpandCollapseItem = new BarButtonItem();
        }

        public RibbonPageCollection Pages { get; }
        public new BarItems Items { get; } = new BarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarAndDockingController Controller { get; set; }
        public int MaxItemId { get; set; }
        public string ApplicationCaption { get; set; } = string.Empty;
        public string ApplicationDocumentCaption { get; set; } = string.Empty;
        /// <summary>
        /// These options are only stored; Minimized, RibbonStyle and the Show options never
        /// collapse or restyle the strip, unlike DevExpress.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public VertAlignment ItemsVertAlign { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool ShowGroupCaption { get; set; } = true;
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool Minimized { get; set; }
        public RibbonPage SelectedPage { get; set; }

        public event EventHandler ApplicationButtonDoubleClick;

        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);
            BarManager.HookShortcuts(Parent as Form, Items);
        }

        protected override void OnDoubleClick(EventArgs e) {
            base.OnDoubleClick(e);
            // Any double-click on the strip raises ApplicationButtonDoubleClick, while DevExpress
            // raises it only for the application button.
            ApplicationButtonDoubleClick?.Invoke(this, e);
        }

        public void BeginInit() => initializing++;
        public void EndInit() { if (initializing > 0) initializing--; Rebuild(); }

        /// <summary>One menu per visible page; its groups' items inside, a separator between groups.</summary>
        internal void Rebuild() {
            if (initializing > 0) return;
            base.Items.Clear();
            foreach (var page in Pages.Where(p => p.Visible)) {
                var menu = new ToolStripMenuItem(page.Text) { Tag = page };
                // A blank entry makes the page a drop-down so DropDownOpening fires; the handler
                // then swaps it for the visible groups' items.
                menu.DropDownItems.Add(new ToolStripMenuItem());
                menu.DropDownOpening += (s, e) => {
                    SelectedPage = page;
                    menu.DropDownItems.Clear();
                    foreach (var g in page.Groups.Where(g => g.Visible)) {
                        if (menu.DropDownItems.Count > 0) menu.DropDownItems.Add(new ToolStripSeparator());
                        g.ItemLinks.AddMenuItemsTo(menu.DropDownItems);
                    }
                };
                base.Items.Add(menu);
            }
            if (SelectedPage == null) SelectedPage = Pages.FirstOrDefault();
        }

    }

    /// <summary>A status bar that shows its items' captions.</summary>
    public class RibbonStatusBar : StatusStrip {
        public RibbonStatusBar() {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => Rebuild();
        }

        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }

        void Rebuild() {
            base.Items.Clear();
            foreach (var l in ItemLinks.Where(l => l.Visible && l.Item.ShownInMenus)) {
                var item = l.Item;
                var label = new ToolStripStatusLabel(item.Caption, item.Glyph) { Enabled = item.Enabled, Spring = item.Alignment == BarItemLinkAlignment.Default && item is BarStaticItem s && !s.AutoSize };
                if (item.Alignment == BarItemLinkAlignment.Right) label.Alignment = ToolStripItemAlignment.Right;
                label.Click += (a, e) => item.PerformClick();
                base.Items.Add(label);
            }
        }
    }

    public class RibbonForm : XtraForm {
        /// <summary>
        /// Only stored: DevExpress's RibbonForm draws the ribbon into its title bar, while here the
        /// ribbon and status bar sit in Controls like any other control.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }
}
