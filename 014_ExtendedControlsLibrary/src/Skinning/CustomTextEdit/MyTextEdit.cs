using System.ComponentModel;

namespace ExtendedControlsLibrary.Skinning.CustomTextEdit
{
    /// <summary>
    /// The program's text field.
    /// </summary>
    public class MyTextEdit : DevExpress.XtraEditors.TextEdit
    {
        private bool _bold;

        /// <summary>
        /// Shows the text in the bold standard font.
        /// </summary>
        [DefaultValue(false)]
        public bool Bold
        {
            get => _bold;
            set
            {
                _bold = value;
                Font = value ? SkinHelper.StandardFontBold : SkinHelper.StandardFont;
            }
        }

        /// <summary>
        /// The grey hint shown while the field is empty.
        /// </summary>
        [DefaultValue(null)]
        public string CueText
        {
            get => Properties.NullValuePrompt;
            set => Properties.NullValuePrompt = value;
        }
    }
}
