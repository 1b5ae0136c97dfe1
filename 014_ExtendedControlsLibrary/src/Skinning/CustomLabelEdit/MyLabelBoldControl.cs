namespace ExtendedControlsLibrary.Skinning.CustomLabelEdit
{
    /// <summary>
    /// A label in the bold standard font.
    /// </summary>
    public class MyLabelBoldControl : MyLabelControl
    {
        public MyLabelBoldControl()
        {
            Font = SkinHelper.StandardFontBold;
        }
    }
}
