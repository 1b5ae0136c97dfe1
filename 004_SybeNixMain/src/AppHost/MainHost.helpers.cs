namespace SybeNix.Main.AppHost
{
    public partial class MainHost
    {
        public static bool IsDesignMode => Current == null;
    }
}
