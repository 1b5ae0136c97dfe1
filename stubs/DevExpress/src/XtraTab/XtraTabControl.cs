// Stand-in for DevExpress XtraTab: a tab control over TabControl whose pages can be hidden.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab {
    public class PageAppearance {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    /// <summary>Adding, inserting or removing a page keeps the selected page shown.</summary>
    public class XtraTabPageCollection : TabControl.TabPageCollection {
        readonly XtraTabControl owner;
        public XtraTabPageCollection(XtraTabControl owner) : base(owner) { this.owner = owner; }
        public new XtraTabPage this[int index] => (XtraTabPage)base[index];
        public new void Add(TabPage page) { base.Add(page); owner.ShowSelectedPage(); }
        public new void Insert(int index, TabPage page) { base.Insert(index, page); owner.ShowSelectedPage(); }
        public new void Remove(TabPage page) { base.Remove(page); owner.ShowSelectedPage(); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        TabPage lastPage;

        public XtraTabControl() {
            TabPages = new XtraTabPageCollection(this);
            AppearancePage.Header.Changed += (s, e) => { if (AppearancePage.Header.Options.UseFont) Font = AppearancePage.Header.Font; };
        }

        public new XtraTabPageCollection TabPages { get; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }

        internal void ShowSelectedPage() {
            foreach (Control page in TabPages) page.Visible = page == SelectedTab;
            if (SelectedTab != lastPage) OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e) {
            base.OnSelecting(e);
            var args = new TabPageChangingEventArgs(lastPage as XtraTabPage, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);
            if (SelectedTab == lastPage) return;
            var prev = lastPage;
            lastPage = SelectedTab;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev as XtraTabPage, SelectedTab as XtraTabPage));
        }
    }

    public class XtraTabPage : TabPage {
        int hiddenIndex = -1;
        XtraTabControl hiddenFrom;

        public XtraTabPage() {
            Appearance = new PageAppearance();
        }

        public PageAppearance Appearance { get; }
        public Image Image { get; set; }

        /// <summary>A hidden page leaves its tab control and comes back at its place.</summary>
        public bool PageVisible {
            // Hiding takes the page out of TabPages, so the count and the indexes of later pages
            // change while it is hidden, unlike XtraTab, where the page stays in the collection
            // and only its header is hidden.
            get => hiddenFrom == null;
            set {
                if (value == PageVisible) return;
                if (!value) {
                    // A page whose parent is not a tab control ignores false here and stays
                    // visible, unlike XtraTab, which keeps the setting.
                    if (!(Parent is XtraTabControl owner)) return;
                    hiddenFrom = owner;
                    hiddenIndex = owner.TabPages.IndexOf(this);
                    owner.TabPages.Remove(this);
                }
                else {
                    var owner = hiddenFrom;
                    hiddenFrom = null;
                    owner.TabPages.Insert(Math.Min(hiddenIndex, owner.TabPages.Count), this);
                }
            }
        }
    }

    public class TabPageChangedEventArgs : EventArgs {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
