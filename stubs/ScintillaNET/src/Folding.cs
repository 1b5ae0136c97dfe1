// Stand-in for ScintillaNET.Folding: code folding settings (a text box folds nothing).
namespace ScintillaNET
{
    public class Folding
    {
        public bool IsEnabled { get; set; }
    }
}
