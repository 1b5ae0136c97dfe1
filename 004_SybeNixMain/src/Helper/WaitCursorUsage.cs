/*
 * Says whether a wait cursor is shown; Use is the zero default.
 */
namespace SybeNix.Main.Helper
{
    public enum WaitCursorUsage
    {
        Use = 0,
        DoNotUse
    }
    ;
}
