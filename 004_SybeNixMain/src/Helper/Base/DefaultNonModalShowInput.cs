using System.ComponentModel;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// The opener's side of a form shown without waiting for it: FormClosing tells the opener
    /// when the form closes, so that it can refresh what the form changed.
    /// </summary>
    public class DefaultNonModalShowInput : INonModalShowInput
    {
        public INonModalShowResult Result { get; set; }

        public event CancelEventHandler FormClosing;

        public void NotifyFormClosing(object sender, CancelEventArgs e) => FormClosing?.Invoke(sender, e);
    }
}
