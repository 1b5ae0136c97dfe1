// Stand-in for ScintillaNET.LineWrapping: word wrapping switches the text box's WordWrap.
namespace ScintillaNET
{
    public class LineWrapping
    {
        private readonly Scintilla _owner;
        private LineWrappingMode _mode;

        internal LineWrapping(Scintilla owner)
        {
            _owner = owner;
        }

        public LineWrappingMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                // Any mode but None wraps at words here, character wrapping too.
                _owner.WordWrap = value != LineWrappingMode.None;
            }
        }
    }
}
