using System;
using System.Windows.Forms;

namespace FenviTec.Runtime.Editor {
    /// <summary>
    /// A message about to reach the editor; a handler that sets Handled keeps it from the editor.
    /// </summary>
    public class HandlePreProcessMessageEventArgs : EventArgs {
        public HandlePreProcessMessageEventArgs(Message message) {
            Message = message;
        }

        public Message Message { get; }
        public bool Handled { get; set; }
    }
}
