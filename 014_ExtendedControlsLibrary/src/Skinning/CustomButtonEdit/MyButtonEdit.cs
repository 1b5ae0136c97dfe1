using System.ComponentModel;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.Skinning.CustomButtonEdit
{
    /// <summary>
    /// The program's text field with buttons.
    /// </summary>
    public class MyButtonEdit : DevExpress.XtraEditors.ButtonEdit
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
        /// Suggests or completes the typed text from the given source in the inner text box.
        /// </summary>
        public void MakeAutoComplete(AutoCompleteMode autoCompleteMode, AutoCompleteSource autoCompleteSource)
        {
            MaskBox.AutoCompleteSource = autoCompleteSource;
            MaskBox.AutoCompleteMode = autoCompleteMode;
        }
    }
}
