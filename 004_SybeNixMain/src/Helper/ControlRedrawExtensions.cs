using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SybeNix.Main.Helper
{
    /// <summary>
    /// Provides extension methods for a control to suspend and resume painting.
    /// </summary>
    public static class ControlRedrawExtensions
    {
        #region Private Constant Fields

        /// <summary>
        /// Win32 WM_SETREDRAW message identifier.
        /// </summary>
        private const int WMSetredraw = 11;

        #endregion

        #region Private Methods

        /// <summary>
        /// Sends the specified message to a window or windows. The SendMessage function calls the window procedure for the specified window and does not return until the window procedure has processed the message.
        /// </summary>
        /// <param name="hWnd">A handle to the window whose window procedure will receive the message.</param>
        /// <param name="wMsg">The message.</param>
        /// <param name="wParam">Additional message-specific information.</param>
        /// <param name="lParam">Additional message-specific information.</param>
        /// <returns>The result of the message processing.</returns>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        #endregion

        #region Public Extension Methods

        /// <summary>
        ///  Suspends painting for the target control. Do NOT forget to call ResumeDrawing!
        /// </summary>
        /// <param name="parent">The target control.</param>
        public static void SuspendDrawing(this Control parent)
        {
            // Reading Handle creates the window handle if it does not exist yet. Calls do not
            // nest: a single ResumeDrawing turns redraw back on.
            SendMessage(parent.Handle, WMSetredraw, false, 0);
        }


        /// <summary>
        /// Resumes painting for the target control. Intended to be called following a call to SuspendDrawing.
        /// </summary>
        /// <param name="parent">The target control.</param>
        public static void ResumeDrawing(this Control parent)
        {
            // Turning redraw back on does not repaint by itself.
            SendMessage(parent.Handle, WMSetredraw, true, 0);
            // Refresh invalidates the control and its children and repaints them at once, so
            // changes made while suspended become visible.
            parent.Refresh();
        }

        #endregion
    }
}
