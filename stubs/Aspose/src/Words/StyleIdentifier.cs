// Stand-in for Aspose.Words.StyleIdentifier: the built-in paragraph styles, of which the headings are told apart.
namespace Aspose.Words
{
    public enum StyleIdentifier
    {
        Normal = 0,
        Heading1 = 1,
        Heading2 = 2,
        Heading3 = 3,
        Heading4 = 4,
        Heading5 = 5,
        Heading6 = 6,
        Heading7 = 7,
        Heading8 = 8,
        Heading9 = 9,
        User = 4094
    }
}
