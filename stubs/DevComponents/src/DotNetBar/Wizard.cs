// Stand-in for DevComponents.DotNetBar.Wizard: a wizard control with a header, the selected page and Back, Next, Finish, Cancel and Help buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Wizard : UserControl
    {
        private readonly Panel _header = new Panel { Dock = DockStyle.Top, Height = 60 };
        private readonly Label _caption = new Label { Dock = DockStyle.Fill, Padding = new Padding(12, 8, 12, 8) };
        private readonly FlowLayoutPanel _footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        private readonly Panel _body = new Panel { Dock = DockStyle.Fill };
        private readonly Button _back = new Button { Text = "< Back" };
        private readonly Button _next = new Button { Text = "Next >" };
        private readonly Button _finish = new Button { Text = "Finish" };
        private readonly Button _cancel = new Button { Text = "Cancel" };
        /// <summary>
        /// Clicking Help does nothing here, whereas the DotNetBar Wizard raises HelpButtonClick.
        /// </summary>
        private readonly Button _help = new Button { Text = "Help" };
        private WizardPage _selectedPage;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            _header.Controls.Add(_caption);
            _footer.Controls.AddRange(new Control[] { _help, _cancel, _finish, _next, _back });
            Controls.Add(_body);
            Controls.Add(_header);
            Controls.Add(_footer);
            _back.Click += (s, e) => moveBy(-1);
            _next.Click += (s, e) => moveBy(1);
            _finish.Click += (s, e) => FinishButtonClick?.Invoke(this, new CancelEventArgs());
            _cancel.Click += (s, e) => CancelButtonClick?.Invoke(this, new CancelEventArgs());
            ButtonHeight = 26;
        }

        public WizardPageCollection WizardPages { get; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public string LicenseKey { get; set; }

        public int ButtonHeight
        {
            get { return _next.Height; }
            set
            {
                foreach (Control button in _footer.Controls)
                    button.Height = value;
                _footer.Height = value + 14;
            }
        }

        public int FinishButtonTabIndex
        {
            get { return _finish.TabIndex; }
            set { _finish.TabIndex = value; }
        }

        public Font HeaderCaptionFont
        {
            get { return _caption.Font; }
            set { _caption.Font = value; }
        }

        public bool HelpButtonVisible
        {
            get { return _help.Visible; }
            set { _help.Visible = value; }
        }

        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event WizardCancelPageChangeEventHandler WizardPageChanging;
        public event WizardPageChangeEventHandler WizardPageChanged;

        public WizardPage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                var old = _selectedPage;
                if (old == value)
                    return;
                show(value);
                WizardPageChanged?.Invoke(this, new WizardPageChangeEventArgs(old, value));
            }
        }

        internal void PageAdded(WizardPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            _body.Controls.Add(page);
            if (_selectedPage == null)
                show(page);
            else
                UpdateButtons();
        }

        internal void UpdateButtons()
        {
            var index = WizardPages.IndexOf(_selectedPage);
            var last = index == WizardPages.Count - 1;
            _back.Enabled = isEnabled(_selectedPage?.BackButtonEnabled, index > 0);
            _next.Enabled = isEnabled(_selectedPage?.NextButtonEnabled, index >= 0 && !last);
            _next.Visible = _selectedPage?.NextButtonVisible != eWizardButtonState.False;
            _finish.Enabled = isEnabled(_selectedPage?.FinishButtonEnabled, last);
        }

        private static bool isEnabled(eWizardButtonState? state, bool byDefault)
        {
            return state == eWizardButtonState.True || (state != eWizardButtonState.False && byDefault);
        }

        private void moveBy(int step)
        {
            var index = WizardPages.IndexOf(_selectedPage) + step;
            if (index < 0 || index >= WizardPages.Count)
                return;
            var old = _selectedPage;
            var page = WizardPages[index];
            var args = new WizardCancelPageChangeEventArgs(old, page);
            WizardPageChanging?.Invoke(this, args);
            if (args.Cancel)
                return;
            SelectedPage = page;
        }

        private void show(WizardPage page)
        {
            if (_selectedPage != null)
                _selectedPage.Visible = false;
            _selectedPage = page;
            if (page != null)
            {
                page.ApplyStyle();
                page.Visible = true;
                page.BringToFront();
                _header.Visible = page.InteriorPage;
                _caption.Text = page.Text;
            }
            _header.BackColor = HeaderStyle.BackColor;
            _footer.BackColor = FooterStyle.BackColor;
            UpdateButtons();
        }
    }
}
