/*
 * Exposes the ztm protocol as a URL scheme prefix.
 */
namespace SybeNix.RuntimeWindowsMain
{
    public static class UrlScheme
    {
        private const string Protocol = "ztm";

        public static string Scheme
        {
            get
            {
                return Protocol + "://";
            }
        }
    }
}
