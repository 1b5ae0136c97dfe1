// Stand-in for DevExpress XtraEditors: check, spin, date, hyperlink, picture and progress editors over their Windows Forms likes.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    public class CheckEdit : BaseEdit {
        public CheckEdit() {
            Box.CheckStateChanged += (s, e) => { if (!Updating) OnInnerChanged(); };
            EditValue = false;
        }

        CheckBox Box => (CheckBox)Inner;
        protected override Control CreateInner() => new CheckBox { AutoSize = false };
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }

        public CheckState CheckState {
            get => Equals(EditValue, Properties.ValueChecked) ? CheckState.Checked : Equals(EditValue, Properties.ValueUnchecked) ? CheckState.Unchecked : CheckState.Indeterminate;
            set => EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
        }

        public override string Text { get => Properties.Caption ?? string.Empty; set => Properties.Caption = value; }

        /// <summary>An auto-sized check edit is as wide as its box and caption.</summary>
        public override Size GetPreferredSize(Size proposedSize) {
            var text = TextRenderer.MeasureText(Properties.Caption ?? string.Empty, Font);
            return new Size(text.Width + 24, Math.Max(text.Height + 4, 20));
        }

        protected override void ShowValueCore(object value) => Box.CheckState = CheckState;

        protected override void OnInnerChanged() => CheckState = Box.CheckState;

        protected override void OnEditValueChanged() {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckEdit>().Where(c => c != this && c.Properties.RadioGroupIndex == Properties.RadioGroupIndex))
                    other.Checked = false;
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            Box.Text = Properties.Caption;
            Box.ThreeState = Properties.AllowGrayed;
            Box.Appearance = System.Windows.Forms.Appearance.Normal;
        }
    }

    public class SpinEdit : ButtonEdit {
        public SpinEdit() {
            Spin.ValueChanged += (s, e) => { if (!Updating) OnInnerChanged(); };
            EditValue = 0m;
        }

        NumericUpDown Spin => (NumericUpDown)Inner;
        protected override Control CreateInner() => new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        public event EventHandler ValueChanged;

        public decimal Value { get => Convert.ToDecimal(EditValue ?? 0m); set => EditValue = value; }

        protected override void ShowValueCore(object value) => Spin.Value = Clamp(Convert.ToDecimal(value ?? 0m));

        protected override void OnInnerChanged() => SetValueFromInner(Spin.Value);

        protected override void OnEditValueChanged() {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseValueChanged(this);
        }

        decimal Clamp(decimal v) => Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, v));

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Quietly(() => {
                Spin.Minimum = limited ? Properties.MinValue : decimal.MinValue;
                Spin.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            });
            Spin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            Spin.Increment = Properties.Increment;
            Spin.ReadOnly = Properties.ReadOnly;
        }
    }

    public class DateEdit : PopupBaseEdit {
        public DateEdit() {
            Picker.ValueChanged += (s, e) => { if (!Updating) OnInnerChanged(); };
        }

        DateTimePicker Picker => (DateTimePicker)Inner;
        protected override Control CreateInner() => new DateTimePicker { Format = DateTimePickerFormat.Short };
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }

        protected override void ShowValueCore(object value) {
            if (value is DateTime d && d >= Picker.MinDate && d <= Picker.MaxDate) Picker.Value = d;
        }

        protected override void OnInnerChanged() => SetValueFromInner(Picker.Value);

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            Inner.Visible = true;
            Picker.Enabled = !Properties.ReadOnly;
            if (Properties.MinValue > DateTimePicker.MinimumDateTime) Picker.MinDate = Properties.MinValue;
            if (Properties.MaxValue < DateTimePicker.MaximumDateTime) Picker.MaxDate = Properties.MaxValue;
        }
    }

    /// <summary>Shows its value as a link; a click raises OpenLink and then opens the link unless handled.</summary>
    public class HyperLinkEdit : ButtonEdit {
        public HyperLinkEdit() {
            Link.LinkClicked += (s, e) => OpenLinkNow();
        }

        LinkLabel Link => (LinkLabel)Inner;
        protected override Control CreateInner() => new LinkLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();

        public event OpenLinkEventHandler OpenLink;
        public bool AllowAutoWidth { get; set; }

        protected override void ShowValueCore(object value) => Link.Text = !string.IsNullOrEmpty(Properties.Caption) ? Properties.Caption : Convert.ToString(value);
        protected override void OnInnerChanged() { }

        public override string Text { get => Convert.ToString(EditValue); set => EditValue = value; }

        void OpenLinkNow() {
            var e = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, e);
            Properties.RaiseOpenLink(this, e);
            if (e.Handled || e.EditValue == null) return;
            try { Process.Start(Convert.ToString(e.EditValue)); } catch (Exception) { }
        }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            Inner.Visible = true;
            if (!Properties.LinkColor.IsEmpty) Link.LinkColor = Properties.LinkColor;
            ShowValue();
        }
    }

    public class PictureEdit : BaseEdit {
        PictureBox Picture => (PictureBox)Inner;
        protected override Control CreateInner() => new PictureBox();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        public Image Image { get => Picture.Image; set => EditValue = value; }

        protected override void ShowValueCore(object value) {
            switch (value) {
                case Image image: Picture.Image = image; break;
                case byte[] bytes when bytes.Length > 0: Picture.Image = Image.FromStream(new MemoryStream(bytes)); break;
                default: Picture.Image = null; break;
            }
        }

        protected override void OnInnerChanged() { }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            switch (Properties.SizeMode) {
                // StretchHorizontal and StretchVertical stretch the image both ways here, while
                // DevExpress stretches it only along the named direction.
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical: Picture.SizeMode = PictureBoxSizeMode.StretchImage; break;
                // Squeeze becomes Zoom, which also enlarges small images; in DevExpress, Squeeze
                // shows an image that fits at its own size and shrinks only larger ones.
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: Picture.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: Picture.SizeMode = PictureBoxSizeMode.CenterImage; break;
            }
        }
    }

    public class MarqueeProgressBarControl : BaseEdit {
        ProgressBar Bar => (ProgressBar)Inner;
        protected override Control CreateInner() => new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 };
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();

        protected override void ShowValueCore(object value) { }
        protected override void OnInnerChanged() { }

        protected internal override void ApplyProperties() {
            base.ApplyProperties();
            Bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Properties.MarqueeAnimationSpeed;
        }
    }
}
