// Stand-in for ScintillaNET.Scintilla (the Scintilla code editor control): a multi-line Windows Forms text box, without syntax colouring.
using System;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : TextBox
    {
        public Scintilla()
        {
            Multiline = true;
            AcceptsTab = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
            NativeInterface = new NativeInterface();
            LineWrapping = new LineWrapping(this);
            ConfigurationManager = new ConfigurationManager();
            Folding = new Folding();
            Margins = new MarginCollection();
        }

        public NativeInterface NativeInterface { get; }
        public LineWrapping LineWrapping { get; }
        public ConfigurationManager ConfigurationManager { get; }
        public Folding Folding { get; }
        public MarginCollection Margins { get; }

        public bool IsReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public event EventHandler ReadOnlyModifyAttempt;

        /// <summary>
        /// Raised only for keys giving a character, not Delete or menu paste; Scintilla signals any
        /// edit of read-only text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ReadOnly)
                ReadOnlyModifyAttempt?.Invoke(this, EventArgs.Empty);
            base.OnKeyPress(e);
        }
    }
}
