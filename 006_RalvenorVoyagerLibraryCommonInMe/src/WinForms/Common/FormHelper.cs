using System;
using System.Linq;
using System.Windows.Forms;

namespace Ralvenor.VoyagerLibrary.WinForms.Common
{
    public static class FormHelper
    {
        /// <summary>
        /// Runs the action on the control's UI thread and waits for it; directly when already there
        /// or when the control has no handle yet.
        /// </summary>
        public static void SyncInvoke(this Control control, Action action)
        {
            if (control != null && control.IsHandleCreated && control.InvokeRequired) control.Invoke(action);
            else action();
        }

        /// <summary>
        /// Queues the action on the control's UI thread without waiting.
        /// </summary>
        public static void AsyncInvoke(this Control control, Action action)
        {
            if (control != null && control.IsHandleCreated && !control.IsDisposed) control.BeginInvoke(action);
            else action();
        }

        public static void SyncOrAsyncInvoke(Control control, AsyncMode mode, Action action)
        {
            if (mode == AsyncMode.Asynchronous) AsyncInvoke(control, action);
            else SyncInvoke(control, action);
        }

        public static void InvokeBlockingOnUiThread(Control control, Action action) => SyncInvoke(control, action);

        /// <summary>
        /// Sets the column widths: a value above 1 is a width in pixels, a value up to 1 a share of
        /// what the fixed columns leave. With { 0.99, 120, 64 } in a 500 pixel wide list the
        /// columns get 313, 120 and 64 pixels. Columns without a value keep their width.
        /// </summary>
        public static void ResizeListViewColumns(ListView listView, params double[] widths)
        {
            if (listView == null || widths == null) return;
            var count = Math.Min(widths.Length, listView.Columns.Count);
            var fixedWidth = widths.Take(count).Where(w => w > 1).Sum();
            var rest = Math.Max(0, listView.ClientSize.Width - fixedWidth);
            for (var i = 0; i < count; i++)
            {
                listView.Columns[i].Width = (int)(widths[i] > 1 ? widths[i] : rest * widths[i]);
            }
        }
    }
}
