/*
 * Pauses redrawing of a ListView and shows a wait cursor for the lifetime of a using block. The
 * constructor calls BeginUpdate and creates the cursor; Dispose calls EndUpdate and disposes the
 * cursor.
 */
using System;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.Helper
{
    /// <summary>
    /// Temporary, auto-disposed off, redraw-disabler.
    /// </summary>
    public sealed class TemporaryRedrawPauser : IDisposable
    {
        private ListView _o2;
        private WaitCursor _wait;

        public TemporaryRedrawPauser(ListView o)
        {
            _o2 = o;
            o.BeginUpdate();
            enableWaitCursor(WaitCursorUsage.Use, o);
        }

        /// <summary>
        /// Clears each field after releasing it, so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_o2 != null)
            {
                _o2.EndUpdate();
                _o2 = null;
            }
            if (_wait != null)
            {
                _wait.Dispose();
                _wait = null;
            }
        }

        /// <summary>
        /// Creates the WaitCursor only for WaitCursorUsage.Use; the constructor always passes Use.
        /// </summary>
        private void enableWaitCursor(WaitCursorUsage useWaitCursor, Control owner)
        {
            if (useWaitCursor == WaitCursorUsage.Use)
            {
                _wait = new WaitCursor(owner);
            }
        }
    }
}
