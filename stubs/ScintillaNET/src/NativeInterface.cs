// Stand-in for ScintillaNET.INativeScintilla (the editor's direct calls): keeps the tab width asked for.
namespace ScintillaNET
{
    public class NativeInterface
    {
        public int TabWidth { get; private set; } = 8;

        public void SetTabWidth(int tabWidth)
        {
            TabWidth = tabWidth;
        }
    }
}
