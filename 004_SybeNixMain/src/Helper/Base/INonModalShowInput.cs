/*
 * Input for a non-modal window: it holds its show result, and it raises and forwards a cancelable
 * closing event.
 */
using System.ComponentModel;

namespace SybeNix.Main.Helper.Base
{
    public interface INonModalShowInput
    {
        INonModalShowResult Result { get; set; }

        event CancelEventHandler FormClosing;

        void NotifyFormClosing(object sender, CancelEventArgs e);
    }
}
