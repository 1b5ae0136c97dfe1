/*
 * Saves and restores UI state under keys that makeKey builds from an optional prefix, "WinForms."
 * and the form and control names. The storage argument is passed straight through to
 * PersistanceHelper. SaveState and RestoreState switch on the control type and use matching key
 * suffixes, so renaming a suffix in one requires the same change in the other. Restoring a form
 * applies the saved bounds, or falls back to an optional zoom when they are missing or off-screen.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace Ralvenor.VoyagerLibrary.WinForms.Persistance
{
    /// <summary>
    /// Saves and restores the state of forms (placement and window state), split containers
    /// (splitter position) and tab controls (selected tab) in a pair storage, by default
    /// <see cref="PersistanceHelper.Storage"/>.
    /// </summary>
    public static class WinFormsPersistanceHelper
    {
        /// <summary>
        /// Uses null storage and no extra prefix.
        /// </summary>
        public static void SaveState(this Control c) => SaveState(null, c, null);

        public static void SaveState(IPersistentPairStorage storage, Control c, SaveInformation information)
        {
            var key = makeKey(c, information?.AdditionalPrefix);
            switch (c)
            {
                case Form form:
                    // When the form is maximized or minimized, RestoreBounds gives the normal
                    // placement, so restoring never makes a maximized-size window the normal one.
                    var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
                    PersistanceHelper.SaveValue(storage, key + ".Left", bounds.Left);
                    PersistanceHelper.SaveValue(storage, key + ".Top", bounds.Top);
                    PersistanceHelper.SaveValue(storage, key + ".Width", bounds.Width);
                    PersistanceHelper.SaveValue(storage, key + ".Height", bounds.Height);
                    // Minimized is saved as Normal so that the form never reopens minimized.
                    PersistanceHelper.SaveValue(storage, key + ".WindowState",
                        form.WindowState == FormWindowState.Minimized ? (int)FormWindowState.Normal : (int)form.WindowState);
                    break;
                case SplitContainer split:
                    PersistanceHelper.SaveValue(storage, key + ".SplitterDistance", split.SplitterDistance);
                    // The length along the splitter axis is saved too, so RestoreState can rescale
                    // when that length changes.
                    PersistanceHelper.SaveValue(storage, key + ".Size", splitSize(split));
                    break;
                case TabControl tab:
                    PersistanceHelper.SaveValue(storage, key + ".SelectedIndex", tab.SelectedIndex);
                    break;
            }
        }

        public static RestoreResult RestoreState(this Control c) => RestoreState(null, c, null);

        public static RestoreResult RestoreState(Control c, RestoreInformation information) => RestoreState(null, c, information);

        public static RestoreResult RestoreState(IPersistentPairStorage storage, Control c, RestoreInformation information)
        {
            information = information ?? new RestoreInformation();
            var key = makeKey(c, information.AdditionalPrefix);
            var result = new RestoreResult();
            switch (c)
            {
                case Form form:
                    result.DidMoveForm = restoreForm(storage, form, key, information);
                    break;
                case SplitContainer split:
                    var distance = PersistanceHelper.RestoreValue(storage, key + ".SplitterDistance");
                    // No saved distance: the current distance stays.
                    if (distance == null) break;
                    var value = ConvertHelper.ToInt32(distance);
                    var savedSize = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(storage, key + ".Size"));
                    // Scales proportionally with truncating integer math: a distance of 200 saved
                    // at length 800 becomes 200*1000/800 = 250 at length 1000; savedSize > 0
                    // guards the division.
                    if (information.AllowSplitterPercentageRestore && savedSize > 0 && savedSize != splitSize(split))
                        value = value * splitSize(split) / savedSize;
                    setSplitterDistance(split, value);
                    break;
                case TabControl tab:
                    var index = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(storage, key + ".SelectedIndex"), -1);
                    // An index outside 0..TabCount-1, such as one for a tab since removed, leaves
                    // the selection unchanged.
                    if (index >= 0 && index < tab.TabCount) tab.SelectedIndex = index;
                    break;
            }
            return result;
        }

        private static bool restoreForm(IPersistentPairStorage storage, Form form, string key, RestoreInformation information)
        {
            var width = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(storage, key + ".Width"));
            var height = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(storage, key + ".Height"));
            // A non-positive width or height counts as no usable saved placement; the form keeps
            // its own placement, optionally zoomed.
            if (width <= 0 || height <= 0)
            {
                if (information.SuggestZoomPercent > 0) zoom(form, information);
                return false;
            }

            var bounds = new Rectangle(
                ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(storage, key + ".Left")),
                ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(storage, key + ".Top")), width, height);
            // Any overlap with a screen's working area, even one pixel, keeps the bounds; bounds
            // on no current screen are rejected.
            if (information.AutoCorrectPositionAndSize && !Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
            {
                if (information.SuggestZoomPercent > 0) zoom(form, information);
                return false;
            }

            // Without Manual, the StartPosition would reposition the form when it is shown,
            // overriding the bounds.
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            var state = (FormWindowState)ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(storage, key + ".WindowState"));
            // Only Maximized is applied, so the bounds set above remain the normal placement to
            // return to.
            if (state == FormWindowState.Maximized) form.WindowState = state;
            return true;
        }

        /// <summary>
        /// Sizes the form to SuggestZoomPercent of the screen's working area; with
        /// RespectWindowRatio the form keeps its width-to-height ratio within that area.
        /// </summary>
        private static void zoom(Form form, RestoreInformation information)
        {
            var area = Screen.FromControl(form).WorkingArea;
            // For example, 80 percent of 1920x1040 gives 1536x832; with the ratio kept, an 800x600
            // form scales by min(1.92, 1.387) to 1109x832.
            var width = area.Width * information.SuggestZoomPercent / 100;
            var height = area.Height * information.SuggestZoomPercent / 100;
            if (information.RespectWindowRatio && form.Width > 0 && form.Height > 0)
            {
                var scale = Math.Min((double)width / form.Width, (double)height / form.Height);
                width = (int)(form.Width * scale);
                height = (int)(form.Height * scale);
            }
            form.Size = new Size(width, height);
        }

        /// <summary>
        /// Vertical orientation places the panels side by side, so the distance runs along the
        /// width.
        /// </summary>
        private static int splitSize(SplitContainer split) =>
            split.Orientation == Orientation.Vertical ? split.Width : split.Height;

        private static void setSplitterDistance(SplitContainer split, int value)
        {
            // The largest distance that still leaves Panel2MinSize and the splitter bar; width
            // 500, Panel2MinSize 25 and SplitterWidth 4 give 471. Values outside the range are
            // ignored rather than throwing.
            var max = splitSize(split) - split.Panel2MinSize - split.SplitterWidth;
            if (value >= split.Panel1MinSize && value <= max) split.SplitterDistance = value;
        }

        private static string makeKey(Control c, string prefix)
        {
            var form = c.FindForm();
            // Qualifying by the form name keeps same-named controls on different forms apart, and
            // a nameless control uses its type name; "split1" on "MainForm" with no prefix gives
            // "WinForms.MainForm.split1".
            var name = form == null || form == c ? c.Name : form.Name + "." + c.Name;
            return prefix + "WinForms." + (string.IsNullOrEmpty(name) ? c.GetType().Name : name);
        }
    }
}
