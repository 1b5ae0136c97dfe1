// Stand-in for ScintillaNET.MarginCollection: the editor's five margins by index.
namespace ScintillaNET
{
    public class MarginCollection
    {
        private readonly Margin[] _margins = { new Margin(), new Margin(), new Margin(), new Margin(), new Margin() };

        public Margin this[int index] => _margins[index];
    }
}
