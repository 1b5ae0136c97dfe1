// Stand-in for DevExpress XtraWizard: a wizard that moves between its pages with Back, Next, Finish and Cancel buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard {
    public enum WizardStyle { Wizard97, WizardAero }
    public enum Direction { Forward, Backward }

    public class BaseWizardPage : Panel {
        bool allowNext = true, allowBack = true, allowCancel = true, allowFinish = true;

        public BaseWizardPage() { Dock = DockStyle.Fill; Visible = false; }

        internal event EventHandler StateChanged;

        public bool AllowNext { get => allowNext; set { allowNext = value; OnStateChanged(); } }
        public bool AllowBack { get => allowBack; set { allowBack = value; OnStateChanged(); } }
        public bool AllowCancel { get => allowCancel; set { allowCancel = value; OnStateChanged(); } }
        public bool AllowFinish { get => allowFinish; set { allowFinish = value; OnStateChanged(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); OnStateChanged(); }
        void OnStateChanged() => StateChanged?.Invoke(this, EventArgs.Empty);
    }

    public class WizardPage : BaseWizardPage {
    }

    public class WelcomeWizardPage : BaseWizardPage {
        /// <summary>
        /// Stored but never drawn, as with CompletionWizardPage.ProceedText; DevExpress shows this
        /// text on the page.
        /// </summary>
        public string ProceedText { get; set; }
    }

    public class CompletionWizardPage : BaseWizardPage {
        public string ProceedText { get; set; }
    }

    public class WizardPageCollection : Collection<BaseWizardPage> {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }

        protected override void InsertItem(int index, BaseWizardPage item) {
            base.InsertItem(index, item);
            owner.OnPageAdded(item);
        }
    }

    public class WizardButton {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Text { get; set; }
    }

    public class WizardControl : Control, ISupportInitialize {
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(8, 0, 0, 0), TextAlign = ContentAlignment.MiddleLeft };
        readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        readonly Button backButton = new Button { Text = "< Back", AutoSize = true };
        readonly Button nextButton = new Button { Text = "Next >", AutoSize = true };
        readonly Button cancelButton = new Button { Text = "Cancel", AutoSize = true };
        BaseWizardPage selectedPage;

        public WizardControl() {
            Pages = new WizardPageCollection(this);
            header.Font = new Font(Font.FontFamily, Font.Size + 3);
            footer.Controls.AddRange(new Control[] { cancelButton, nextButton, backButton });
            Controls.Add(header);
            Controls.Add(footer);
            Dock = DockStyle.Fill;
            backButton.Click += (s, e) => Back();
            nextButton.Click += (s, e) => { if (IsLastPage) Finish(); else Next(); };
            cancelButton.Click += (s, e) => Cancel();
        }

        public WizardPageCollection Pages { get; }
        /// <summary>
        /// Stored only: pages look the same in either style here, while DevExpress draws Wizard97
        /// and Aero wizards differently.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        /// <summary>
        /// Ignored here, so pages switch at once, where DevExpress can animate the change.
        /// </summary>
        public bool AllowTransitionAnimation { get; set; }
        public DefaultBoolean AllowAutoScaling { get; set; }
        public string Title { get => Text; set => Text = value; }
        public bool ShowHeader { get => header.Visible; set => header.Visible = value; }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        bool IsLastPage => selectedPage != null && Pages.IndexOf(selectedPage) == Pages.Count - 1;

        public BaseWizardPage SelectedPage {
            get => selectedPage;
            set => ChangePage(value, selectedPage == null || value == null || Pages.IndexOf(value) >= Pages.IndexOf(selectedPage) ? Direction.Forward : Direction.Backward);
        }

        public int SelectedPageIndex { get => Pages.IndexOf(selectedPage); set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }

        internal void OnPageAdded(BaseWizardPage page) {
            if (page.Parent != this) Controls.Add(page);
            page.BringToFront();
            page.StateChanged += (s, e) => { if (s == selectedPage) UpdateButtons(); };
            if (selectedPage == null) ChangePage(page, Direction.Forward);
        }

        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page) {
                page.Visible = page == selectedPage;
                page.BringToFront();
            }
        }

        void ChangePage(BaseWizardPage page, Direction direction) {
            if (page == selectedPage) return;
            var prev = selectedPage;
            var changing = new WizardPageChangingEventArgs(prev, page, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            page = changing.Page;
            selectedPage = page;
            foreach (var p in Pages) p.Visible = p == page;
            UpdateButtons();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, direction));
        }

        void Next() {
            var e = new WizardCommandButtonClickEventArgs(selectedPage);
            NextClick?.Invoke(this, e);
            if (!e.Handled) { var i = SelectedPageIndex + 1; if (i < Pages.Count) ChangePage(Pages[i], Direction.Forward); }
        }

        void Back() {
            var e = new WizardCommandButtonClickEventArgs(selectedPage);
            PrevClick?.Invoke(this, e);
            if (!e.Handled) { var i = SelectedPageIndex - 1; if (i >= 0) ChangePage(Pages[i], Direction.Backward); }
        }

        void Finish() => CloseForm(FinishClick, DialogResult.OK);

        void Cancel() => CloseForm(CancelClick, DialogResult.Cancel);

        /// <summary>
        /// Sets the result on the form before the click handler runs, as a button with a dialog result does: what the
        /// handler leaves holds, None too, and a click whose event the handler cancels keeps the form open.
        /// </summary>
        void CloseForm(CancelEventHandler handler, DialogResult result) {
            var form = FindForm();
            if (form != null) SetResult(form, result);
            var e = new CancelEventArgs();
            handler?.Invoke(this, e);
            if (form == null) return;
            if (e.Cancel) { if (form.DialogResult == result) SetResult(form, DialogResult.None); }
            else if (form.DialogResult != DialogResult.None) form.Close();
        }

        /// <summary>Mono's Form raises the closing events of a modal form as soon as its DialogResult is set, before the click
        /// handler had its say; there the result goes into Mono's field, and CloseForm closes the form after the handler.</summary>
        static readonly FieldInfo monoDialogResult = typeof(Form).GetField("dialog_result", BindingFlags.Instance | BindingFlags.NonPublic);

        static void SetResult(Form form, DialogResult result) {
            if (monoDialogResult != null) monoDialogResult.SetValue(form, result); else form.DialogResult = result;
        }

        /// <summary>Shows the buttons the page allows, after the handlers of CustomizeCommandButtons had their say.</summary>
        void UpdateButtons() {
            var page = selectedPage;
            // Only the page's Text is shown here; DevExpress also shows a description line on
            // interior pages.
            header.Text = page?.Text;
            var e = new CustomizeCommandButtonsEventArgs(page);
            e.PrevButton.Enabled = page?.AllowBack == true && SelectedPageIndex > 0;
            e.NextButton.Enabled = page?.AllowNext == true && !IsLastPage;
            e.FinishButton.Enabled = page?.AllowFinish == true;
            e.CancelButton.Enabled = page?.AllowCancel == true;
            e.NextButton.Text = nextButton.Text = "Next >";
            e.FinishButton.Text = "Finish";
            e.PrevButton.Visible = !(page is WelcomeWizardPage);
            e.NextButton.Visible = !IsLastPage;
            e.FinishButton.Visible = IsLastPage;
            CustomizeCommandButtons?.Invoke(this, e);
            Apply(backButton, e.PrevButton);
            Apply(cancelButton, e.CancelButton);
            Apply(nextButton, IsLastPage || (!e.NextButton.Visible && e.FinishButton.Visible) ? e.FinishButton : e.NextButton);
            if (IsLastPage || (!e.NextButton.Visible && e.FinishButton.Visible)) nextButton.Visible = e.FinishButton.Visible;
        }

        static void Apply(Button b, WizardButton w) {
            b.Visible = w.Visible;
            b.Enabled = w.Enabled;
            if (w.Text != null) b.Text = w.Text;
        }

        public void BeginInit() { }
        public void EndInit() => UpdateButtons();

        /// <summary>Lays out the header, pages and buttons once shown, in case the size came while layout was suspended.</summary>
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }
    }

    public class WizardCommandButtonClickEventArgs : EventArgs {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; protected set; }
        public Direction Direction { get; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(prevPage, page, direction) { }
        public new BaseWizardPage Page { get => base.Page; set => base.Page = value; }
        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class CustomizeCommandButtonsEventArgs : EventArgs {
        public CustomizeCommandButtonsEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public WizardButton PrevButton { get; } = new WizardButton();
        public WizardButton NextButton { get; } = new WizardButton();
        public WizardButton FinishButton { get; } = new WizardButton();
        public WizardButton CancelButton { get; } = new WizardButton();
    }

    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);
}
