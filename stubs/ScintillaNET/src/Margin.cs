// Stand-in for ScintillaNET.Margin: a margin's width (a text box draws no margins).
namespace ScintillaNET
{
    public class Margin
    {
        public int Width { get; set; }
    }
}
