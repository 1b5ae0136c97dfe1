using System.ComponentModel;

namespace ExtendedControlsLibrary.Skinning.CustomMemoEdit
{
    /// <summary>
    /// The program's multi-line text field.
    /// </summary>
    public class MyMemoEdit : DevExpress.XtraEditors.MemoEdit
    {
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
