using System.Drawing;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Helper
{
    /// <summary>
    /// Shows a longer text (details of an error, a history) read-only, to read and copy.
    /// </summary>
    public class TextBoxForm : ExtendedFormBase
    {
        private readonly TextBox _textBox = new TextBox
        {
            Dock = DockStyle.Fill,
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false
        };

        public TextBoxForm()
        {
            var closeButton = new Button { Text = Resources.SR_Close, DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_textBox);
            Controls.Add(closeButton);
            CancelButton = closeButton;
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            UseNonProportionalFont = true;
        }

        /// <summary>
        /// Whether the text shows in a font whose letters are all equally wide, so that columns line up.
        /// </summary>
        public bool UseNonProportionalFont
        {
            get => _textBox.Font.FontFamily.Equals(FontFamily.GenericMonospace);
            set => _textBox.Font = value ? new Font(FontFamily.GenericMonospace, SkinHelper.StandardFont.Size) : SkinHelper.StandardFont;
        }

        public void Initialize(string text, string caption)
        {
            _textBox.Text = text?.Replace("\r\n", "\n").Replace("\n", "\r\n");
            _textBox.Select(0, 0);
            Text = caption?.Replace("&", string.Empty);
        }
    }
}
