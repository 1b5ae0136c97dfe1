using System;
using System.Windows.Forms;

namespace SybeNix.Main.Helper
{
    /// <summary>
    /// Suspends Redrawing for a control until it is disposed of.
    /// </summary>
    public sealed class ControlRedrawPauser:IDisposable
    {
        private readonly Control _parent;
        private bool _released;

        /// <summary>
        /// suspends redraw for the given control
        /// </summary>
        /// <param name="parent"></param>
        public ControlRedrawPauser(Control parent)
        {
            _parent = parent;
            // Redraw is off from here until Dispose or the finalizer runs release.
            this._parent.SuspendDrawing();
        }

        /// <summary>
        /// finalizes my instance
        /// </summary>
        ~ControlRedrawPauser()
        {
            // The control belongs to its UI thread, so the release is posted there.
            try
            {
                if (!_released && _parent.IsHandleCreated && !_parent.IsDisposed)
                    _parent.BeginInvoke(new Action(release));
            }
            catch (InvalidOperationException)
            {
            }
        }

        void IDisposable.Dispose()
        {
            release();
        }

        /// <summary>
        /// releases resources
        /// </summary>
        private void release()
        {
            // The flag makes sure the resume happens only once.
            if (!_released)
            {
                _released = true;
                // Pending messages are processed before and after the resume, so queued updates
                // are applied before the repaint.
                Application.DoEvents();
                _parent.ResumeDrawing();
                Application.DoEvents();
            }
        }
    }
}
