/*
 * Suspends repainting of a ListView and shows a wait cursor for as long as the object lives: the
 * constructor calls BeginUpdate and creates a WaitCursor for the list, and Dispose reverses both.
 */
using System;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.UI.Helper
{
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

        public void Dispose()
        {
            // Each field is nulled after release, so a second Dispose call does nothing.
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

        private void enableWaitCursor(WaitCursorUsage useWaitCursor, Control owner)
        {
            if (useWaitCursor == WaitCursorUsage.Use)
                _wait = new WaitCursor(owner);
        }
    }
}
