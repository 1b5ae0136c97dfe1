using System.Windows.Forms;

namespace ExtendedControlsLibrary.Specialized.MessageBox
{
    /// <summary>
    /// The program's message box, in the skin of its forms.
    /// </summary>
    public static class MyMessageBox
    {
        /// <summary>
        /// Shows the box modally over its owner and returns the result of the button clicked,
        /// the default button's when the countdown ran out, or the escape result when it was
        /// closed otherwise. Called from another thread, it shows on the owner's thread.
        /// </summary>
        public static DialogResult Show(MyMessageBoxInformation information)
        {
            if (information.Owner is Control owner && !owner.IsDisposed && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new System.Func<DialogResult>(() => Show(information)));
            }

            using (var form = new MyMessageBoxTemplateForm(information))
            {
                var owningWindow = information.Owner;
                if (owningWindow is Control c && (c.IsDisposed || !c.Visible)) owningWindow = null;

                form.ShowDialog(owningWindow);
                return form.Result;
            }
        }
    }
}
