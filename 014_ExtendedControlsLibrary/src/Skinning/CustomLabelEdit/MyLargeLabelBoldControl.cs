namespace ExtendedControlsLibrary.Skinning.CustomLabelEdit
{
    /// <summary>
    /// A heading label in the large bold font.
    /// </summary>
    public class MyLargeLabelBoldControl : MyLabelControl
    {
        public MyLargeLabelBoldControl()
        {
            Font = SkinHelper.LargeFontBold;
        }
    }
}
