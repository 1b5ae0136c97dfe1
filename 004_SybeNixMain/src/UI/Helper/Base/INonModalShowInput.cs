using System.ComponentModel;
using System.Windows.Forms;

namespace SybeNix.Main.UI.Helper.Base
{
    /// <summary>
    /// Support input for windows which should be hidden when the node object disappears. Used 
    /// by <see cref="NonModalShowHelper"/>.
    /// </summary>
    public interface INonModalShowInput
    {
        /// <summary>
        /// Links this input to the result of the non-modal show, so closing can be tracked across
        /// both.
        /// </summary>
        INonModalShowResult Result { get; set; }

        /// <summary>
        /// Raised when the hosting form is closing; setting Cancel on the arguments keeps it open.
        /// </summary>
        event CancelEventHandler FormClosing;
        /// <summary>
        /// Lets the form forward its closing notification so FormClosing subscribers are raised.
        /// </summary>
        void NotifyFormClosing(object sender, CancelEventArgs e);
    }
}
