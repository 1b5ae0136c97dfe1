// Stand-in for DevExpress XtraEditors: the base of the editors, a control that hosts one Windows Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    public class BaseControl : Control {
        public BaseControl() {
            Appearance = new AppearanceObject().BindTo(this);
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// Kept but never read, so skin and style settings don't change how the editor looks,
        /// unlike DevExpress.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
    }

    /// <summary>An editor: its Properties describe it, the hosted control shows it, EditValue holds its value.</summary>
    public class BaseEdit : BaseControl, ISupportInitialize {
        object editValue;
        int updating;

        public BaseEdit() {
            Properties = CreateRepositoryItem();
            Properties.OwnerEdit = this;
            Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(Inner);
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Inner.KeyDown += (s, e) => OnKeyDown(e);
            Inner.KeyUp += (s, e) => OnKeyUp(e);
            Inner.KeyPress += (s, e) => OnKeyPress(e);
            Inner.Click += (s, e) => OnClick(e);
            Inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Inner.MouseDown += (s, e) => OnMouseDown(e);
            Inner.MouseUp += (s, e) => OnMouseUp(e);
            Inner.MouseMove += (s, e) => OnMouseMove(e);
            Inner.TextChanged += (s, e) => { if (updating == 0) OnInnerChanged(); OnTextChanged(e); };
            Size = new Size(100, 20);
        }

        protected Control Inner { get; }
        public RepositoryItem Properties { get; }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        protected virtual Control CreateInner() => new TextBox();

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue {
            get => editValue;
            set {
                if (Equals(editValue, value)) return;
                var e = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, e);
                Properties.RaiseEditValueChanging(this, e);
                if (e.Cancel) { ShowValue(); return; }
                editValue = e.NewValue;
                ShowValue();
                OnEditValueChanged();
            }
        }

        /// <summary>
        /// Only stored: no error icon is shown, unlike DevExpress, which shows one beside the
        /// editor while ErrorText is not empty.
        /// </summary>
        public string ErrorText { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; } = ErrorIconAlignment.MiddleRight;
        public IDXMenuManager MenuManager { get; set; }

        public override string Text {
            get => Inner?.Text ?? base.Text;
            set { if (Inner != null) Inner.Text = value; else base.Text = value; }
        }

        protected virtual void OnEditValueChanged() {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        /// <summary>Puts EditValue into the hosted control without feeding back.</summary>
        protected void ShowValue() => Quietly(() => ShowValueCore(editValue));

        /// <summary>Changes the hosted control without its change coming back as an edit.</summary>
        protected void Quietly(Action change) {
            updating++;
            try { change(); } finally { updating--; }
        }

        protected virtual void ShowValueCore(object value) => Inner.Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);

        /// <summary>The user changed the hosted control: take its value.</summary>
        protected virtual void OnInnerChanged() => SetValueFromInner(Inner.Text);

        protected void SetValueFromInner(object value) {
            updating++;
            try { EditValue = value; } finally { updating--; }
        }

        protected bool Updating => updating > 0;

        /// <summary>Puts the settings of Properties onto the hosted control.</summary>
        protected internal virtual void ApplyProperties() {
            Properties.Appearance.ApplyTo(Inner);
            if (Inner is TextBoxBase tb) tb.ReadOnly = Properties.ReadOnly;
            else Inner.Enabled = !Properties.ReadOnly;
            Inner.AccessibleName = Properties.AccessibleName;
            Inner.AccessibleDescription = Properties.AccessibleDescription;
        }

        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            ApplyProperties();
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            Inner.Focus();
        }

        public override bool Focused => base.Focused || Inner.ContainsFocus;

        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }

        public virtual void SelectAll() { }
        /// <summary>
        /// Empty here, so nothing is shown, unlike DevExpress, which shows the editor's tooltip.
        /// </summary>
        public void ShowToolTip() { }

        public void BeginInit() => Properties.BeginInit();
        public void EndInit() => Properties.EndInit();
    }
}
