// Stand-in for ScintillaNET.LineWrappingMode.
namespace ScintillaNET
{
    public enum LineWrappingMode
    {
        None,
        Word,
        Char
    }
}
