using System;
using System.Windows.Forms;
using ScintillaNET;

namespace FenviTec.Runtime.Editor {
    /// <summary>
    /// The code editor, letting its owner handle a key message before the editor does.
    /// </summary>
    public class MyScintilla : Scintilla {
        public event EventHandler<HandlePreProcessMessageEventArgs> HandlePreProcessMessage;

        public override bool PreProcessMessage(ref Message msg) {
            var args = new HandlePreProcessMessageEventArgs(msg);
            HandlePreProcessMessage?.Invoke(this, args);
            return args.Handled || base.PreProcessMessage(ref msg);
        }
    }
}
