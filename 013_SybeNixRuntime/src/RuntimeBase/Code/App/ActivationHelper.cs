namespace SybeNix.RuntimeBase.Code.App
{
    using System.Windows.Forms;

    public static class ActivationHelper
    {
        /// <summary>
        /// Brings the form to the front, restored if it was minimized, e.g. when another instance
        /// of the program handed it a request.
        /// </summary>
        public static void Activate(Form form)
        {
            if (form == null || form.IsDisposed)
            {
                return;
            }

            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }

            form.Show();
            form.BringToFront();
            form.Activate();
        }
    }
}
