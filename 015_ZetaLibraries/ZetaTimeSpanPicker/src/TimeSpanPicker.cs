/*
 * A WinForms control with four spin boxes for days, hours, minutes and seconds, read and written
 * as one TimeSpan or as an invariant string. Every box change, and every change of ShowToolTip,
 * goes through OnValueChanged, which refreshes the tool tip on all boxes and raises ValueChanged.
 * Setting ValueTimeSpan writes the boxes one at a time, so ValueChanged can fire up to four times,
 * with partly updated values in between.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ZetaTimeSpanPicker
{
    /// <summary>
    /// Edits a duration as days, hours, minutes and seconds; days and seconds can be hidden.
    /// ValueString is the duration in the form "d.hh:mm:ss".
    /// </summary>
    public class TimeSpanPicker : UserControl
    {
        /// <summary>
        /// Days are capped at 99999 and the other parts at their clock maximum; the lower bound is
        /// NumericUpDown's default of 0.
        /// </summary>
        private readonly NumericUpDown _days = create(99999);
        private readonly NumericUpDown _hours = create(23);
        private readonly NumericUpDown _minutes = create(59);
        private readonly NumericUpDown _seconds = create(59);
        private readonly ToolTip _toolTip = new ToolTip();
        private bool _showToolTip;

        public TimeSpanPicker()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.AddRange(new Control[] { _days, _hours, _minutes, _seconds });
            Controls.Add(panel);
            foreach (NumericUpDown box in panel.Controls)
            {
                box.ValueChanged += (sender, e) => OnValueChanged();
            }
        }

        public event EventHandler ValueChanged;

        public bool ShowDays
        {
            get { return _days.Visible; }
            set { _days.Visible = value; }
        }

        public bool ShowSeconds
        {
            get { return _seconds.Visible; }
            set { _seconds.Visible = value; }
        }

        public bool ShowToolTip
        {
            get { return _showToolTip; }
            set
            {
                _showToolTip = value;
                OnValueChanged();
            }
        }

        public TimeSpan ValueTimeSpan
        {
            get
            {
                // A hidden box still counts: its value goes into the result even while ShowDays or
                // ShowSeconds is false.
                return new TimeSpan((int)_days.Value, (int)_hours.Value, (int)_minutes.Value, (int)_seconds.Value);
            }
            set
            {
                // Days above 99999 are capped, and each part is floored at 0, so a negative span
                // such as -01:30:00, with Hours -1 and Minutes -30, becomes all zeros.
                _days.Value = Math.Min(_days.Maximum, Math.Max(0, value.Days));
                _hours.Value = Math.Max(0, value.Hours);
                _minutes.Value = Math.Max(0, value.Minutes);
                _seconds.Value = Math.Max(0, value.Seconds);
            }
        }

        public string ValueString
        {
            get { return ValueTimeSpan.ToString(@"d\.hh\:mm\:ss", CultureInfo.InvariantCulture); }
            // TimeSpan.Parse throws on text it cannot read, and the setter does not catch it.
            set { ValueTimeSpan = TimeSpan.Parse(value, CultureInfo.InvariantCulture); }
        }

        protected virtual void OnValueChanged()
        {
            var text = _showToolTip ? ValueString : null;
            foreach (Control box in new Control[] { _days, _hours, _minutes, _seconds })
            {
                _toolTip.SetToolTip(box, text);
            }

            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private static NumericUpDown create(int maximum)
        {
            return new NumericUpDown { Maximum = maximum, Width = 48, Margin = new Padding(0, 0, 2, 0) };
        }
    }
}
