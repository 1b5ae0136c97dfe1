/*
 * Swaps in the wait cursor on construction and restores the previous state on Dispose, so it is
 * meant for a using block on the UI thread. The constructor records the previous Cursor.Current,
 * the target's UseWaitCursor and the controls it disabled. Dispose puts back exactly those.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralvenor.VoyagerLibrary.WinForms.Common
{
    /// <summary>
    /// Shows the wait cursor over a control's form until disposed. With
    /// <see cref="WaitCursorOption.EnableAndDisableAllControlsInSameForm"/> the form's controls are
    /// disabled meanwhile; with <see cref="WaitCursorOption.NoSystemWaitCursor"/> only the form shows it.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly Control _target;
        private readonly bool _oldUseWaitCursor;
        private readonly Cursor _oldCursor;
        private readonly List<Control> _disabledControls = new List<Control>();

        public WaitCursor(IWin32Window owner = null, WaitCursorOption option = WaitCursorOption.Default)
        {
            var control = owner as Control;
            // Prefers the owning form so that the whole window shows the cursor; a control without
            // a form is used itself.
            _target = control?.FindForm() ?? control;
            // A disposed target, or one owned by another thread, is dropped; only the global
            // cursor changes then.
            if (_target == null || _target.IsDisposed || _target.InvokeRequired) _target = null;

            if (option != WaitCursorOption.NoSystemWaitCursor)
            {
                // _oldCursor stays null with NoSystemWaitCursor, which tells Dispose to leave
                // Cursor.Current alone.
                _oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
            }
            if (_target == null) return;

            _oldUseWaitCursor = _target.UseWaitCursor;
            _target.UseWaitCursor = true;
            if (option == WaitCursorOption.EnableAndDisableAllControlsInSameForm)
            {
                // Only direct children are disabled, since nested controls report disabled through
                // their parent. Controls already disabled are not listed, so Dispose re-enables
                // only what was changed here.
                foreach (Control c in _target.Controls)
                {
                    if (!c.Enabled) continue;
                    c.Enabled = false;
                    _disabledControls.Add(c);
                }
            }
        }

        public void Dispose()
        {
            if (_oldCursor != null) Cursor.Current = _oldCursor;
            // If the target was disposed in the meantime, its controls are left alone.
            if (_target == null || _target.IsDisposed) return;
            foreach (var c in _disabledControls) c.Enabled = true;
            _disabledControls.Clear();
            _target.UseWaitCursor = _oldUseWaitCursor;
        }
    }
}
