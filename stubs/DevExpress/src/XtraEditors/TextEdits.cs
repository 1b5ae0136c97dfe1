// Stand-in for DevExpress XtraEditors: text, memo and button editors over a TextBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    public class TextEdit : BaseEdit {
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        public bool EnterMoveNextControl { get; set; }
        public bool UseOptimizedRendering { get; set; }

        TextBoxBase Box => Inner as TextBoxBase;

        public TextBox MaskBox => Inner as TextBox;

        public int SelectionStart { get => Box?.SelectionStart ?? (Inner as ComboBox)?.SelectionStart ?? 0; set { if (Box != null) Box.SelectionStart = value; else if (Inner is ComboBox c) c.SelectionStart = value; } }
        public int SelectionLength { get => Box?.SelectionLength ?? (Inner as ComboBox)?.SelectionLength ?? 0; set { if (Box != null) Box.SelectionLength = value; else if (Inner is ComboBox c) c.SelectionLength = value; } }
        public string SelectedText { get => Box?.SelectedText ?? (Inner as ComboBox)?.SelectedText ?? string.Empty; set { if (Box != null) Box.SelectedText = value; else if (Inner is ComboBox c) c.SelectedText = value; } }

        public override void SelectAll() {
            if (Box != null) Box.SelectAll();
            else (Inner as ComboBox)?.SelectAll();
        }

        public void ScrollToCaret() => Box?.ScrollToCaret();
        public void Select(int start, int length) { SelectionStart = start; SelectionLength = length; }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && Box != null && Properties.HasBeforeShowMenu) showMenu(e.Location);
        }

        /// <summary>The editor's own items (cut, copy, paste, select all) and what BeforeShowMenu adds after them.</summary>
        void showMenu(Point location) {
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Cut", (s, a) => Box.Cut()) { Enabled = !Box.ReadOnly && Box.SelectionLength > 0 });
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Copy", (s, a) => Box.Copy()) { Enabled = Box.SelectionLength > 0 });
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Paste", (s, a) => Box.Paste()) { Enabled = !Box.ReadOnly });
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Select All", (s, a) => Box.SelectAll()) { BeginGroup = true });
            Properties.RaiseBeforeShowMenu(this, new BeforeShowMenuEventArgs(menu, location));
            menu.ToContextMenuStrip().Show(Inner, location);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled) Parent?.SelectNextControl(this, true, true, true, true);
        }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            if (Inner is TextBox tb) {
                // A MaxLength of 0 or less becomes the TextBox default of 32767 characters in this
                // stub, whereas DevExpress treats 0 as no limit.
                tb.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                tb.PasswordChar = Properties.PasswordChar;
                tb.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
                tb.CharacterCasing = Properties.CharacterCasing;
                tb.HideSelection = Properties.HideSelection;
            }
        }
    }

    public class MemoEdit : TextEdit {
        public MemoEdit() {
            var tb = (TextBox)Inner;
            tb.Multiline = true;
            // Mono cuts a new box to one line as its handle is made; the editor lays it out again after.
            tb.HandleCreated += (s, e) => tb.BeginInvoke((Action)PerformLayout);
            ApplyProperties();
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        public string[] Lines { get => ((TextBox)Inner).Lines; set => ((TextBox)Inner).Lines = value; }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            var tb = (TextBox)Inner;
            tb.ScrollBars = Properties.ScrollBars;
            tb.WordWrap = Properties.WordWrap;
            tb.AcceptsReturn = Properties.AcceptsReturn;
            tb.AcceptsTab = Properties.AcceptsTab;
        }
    }

    /// <summary>A text editor with buttons on its right (or left), which raise ButtonClick.</summary>
    public class ButtonEdit : TextEdit {
        /// <summary>
        /// Every button goes into this one right-docked panel, so none is ever placed on the left,
        /// unlike DevExpress, which puts buttons marked IsLeft there.
        /// </summary>
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit() {
            Controls.Add(buttonPanel);
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Buttons the hosted control already shows itself (the drop-down arrow of a combo box).</summary>
        protected virtual bool ShowsOwnButton(EditorButton b) => false;

        public void PerformClick(EditorButton button) {
            var e = new ButtonPressedEventArgs(button);
            // ButtonPressed is raised on the click itself, just before ButtonClick and with the
            // same arguments; DevExpress raises it when the button is first pressed down.
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
            OnButtonClick(button);
        }

        protected virtual void OnButtonClick(EditorButton button) { }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            buttonPanel.Controls.Clear();
            foreach (var b in Properties.Buttons.Where(x => x.Visible && !ShowsOwnButton(x))) {
                var eb = b;
                var button = new Button {
                    Text = b.DisplayText, Image = b.Image, Enabled = b.Enabled, Tag = b,
                    Width = b.Width > 0 ? b.Width : 22, Height = Height, Margin = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false
                };
                button.Click += (s, e) => PerformClick(eb);
                buttonPanel.Controls.Add(button);
            }
            var hide = Properties.TextEditStyle != TextEditStyles.Standard;
            if (Inner is TextBox tb) tb.ReadOnly = Properties.ReadOnly || hide;
            Inner.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            buttonPanel.Dock = Inner.Visible ? DockStyle.Right : DockStyle.Fill;
        }
    }

    /// <summary>An editor with a drop-down part.</summary>
    public class PopupBaseEdit : ButtonEdit {
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        public bool IsPopupOpen { get; protected set; }

        protected override bool ShowsOwnButton(EditorButton b) => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown;

        public void ShowPopup() {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel || IsPopupOpen) return;
            IsPopupOpen = true;
            Popup?.Invoke(this, EventArgs.Empty);
            ShowPopupCore();
        }

        protected void OnPopupClosed() {
            IsPopupOpen = false;
            // The close mode is always Normal in this stub, whereas DevExpress reports how the
            // popup closed, such as Cancel or ButtonClick.
            Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }

        protected virtual void ShowPopupCore() { }
    }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

}

namespace DevExpress.XtraEditors.Controls {
    public class ClosedEventArgs : EventArgs {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
