namespace ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit
{
    /// <summary>
    /// A hyperlink in the bold standard font.
    /// </summary>
    public class MyBoldHyperLinkEdit : MyHyperLinkEdit
    {
        public MyBoldHyperLinkEdit()
        {
            Font = SkinHelper.StandardFontBold;
        }
    }
}
