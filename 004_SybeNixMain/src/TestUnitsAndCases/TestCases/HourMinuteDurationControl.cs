/*
 * Shows a duration in two spin editors, one for hours and one for minutes, and raises ValueChanged
 * whenever either editor changes.
 */
using System;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.TestUnitsAndCases.TestCases
{
    /// <summary>
    /// Edits a duration as whole hours and minutes; seconds of the value given are dropped.
    /// </summary>
    public partial class HourMinuteDurationControl : ExtendedUserControlBase
    {
        public HourMinuteDurationControl()
        {
            InitializeComponent();
        }

        public event EventHandler ValueChanged;

        public TimeSpan ValueTimeSpan
        {
            // Both editors are combined into one count of minutes; for example, 2 hours and 15
            // minutes gives 135 minutes.
            get { return TimeSpan.FromMinutes((double)(hoursSpinEdit.Value * 60 + minutesSpinEdit.Value)); }
            set
            {
                // Negative durations become zero, and seconds are cut off, so 90.5 minutes becomes
                // 1 hour 30 minutes. Hours above the editor's maximum are capped, but the minutes
                // remainder is kept.
                var totalMinutes = Math.Max(0, (int)value.TotalMinutes);
                hoursSpinEdit.Value = Math.Min(hoursSpinEdit.Properties.MaxValue, totalMinutes / 60);
                minutesSpinEdit.Value = totalMinutes % 60;
            }
        }

        private void spinEdit_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
