/*
 * Holds the name of the known dynamic profiling module.
 */
namespace SybeNix.Main.DynamicModules
{
    public static class KnownDynamicModules
    {
        public const string ModuleProfilingSdk = "profiling";
    }
}
